/*
 * Runs CheckLoginUser.UserAllowedLogin against the real current-user table and login history,
 * covering Login, Logout and CheckAuth. Each test signs in under a fresh GUID so its rows never
 * mix with another test's. It then reads the stored state back through the Current and LastHistory
 * helpers. Parallel runs are switched off for the whole assembly because every test writes to the
 * same shared tables.
 */
using System;
using System.Data;
using OOSDB;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OOSMVCDB.Tests
{
    /// <summary>CheckLoginUser.UserAllowedLogin: Login, Logout and CheckAuth.</summary>
    public class SignInTests
    {
        internal static int Sign(string userId, string action, string ip = "127.0.0.1", string session = "s1", string apname = "OOSAdmin")
        {
            return CheckLoginUser.UserAllowedLogin(userId, "user", apname, "Home", action, ip, session, "Full Name");
        }

        static int State(SysStatus.AuthState state)
        {
            return (int)state;
        }

        /// <summary>
        /// Reads Rows[0], which throws when no row exists, so tests call it only after a login has
        /// left a row in place.
        /// </summary>
        static DataRow Current(string userId)
        {
            return Tbl_CurrentUserClass.GetCurrentUserByUserId(userId).Rows[0];
        }

        static DataRow LastHistory(string userId)
        {
            // Takes the final row of the returned page, treating it as the newest history entry.
            DataTable dt = new OOSMVCDBLL().Tbl_UserLoginLogByID(userId, 1, 100);
            return dt.Rows[dt.Rows.Count - 1];
        }

        [Fact]
        public void FirstLoginWritesCurrentUserAndHistory()
        {
            // A fresh GUID per test starts the user with no current row and no history.
            string id = Guid.NewGuid().ToString();
            Assert.Equal(State(SysStatus.AuthState.可以登录), Sign(id, CheckLoginUser.Action_Login));
            Assert.Equal(1, Tbl_CurrentUserClass.GetCurrentUserByUserId(id).Rows.Count);
            Assert.Equal("s1", Current(id)["SessionID"]);
            Assert.Equal(CheckLoginUser.Action_Login, LastHistory(id)["Action"]);
        }

        [Fact]
        public void LoginInSameSessionRefreshesTheRow()
        {
            string id = Guid.NewGuid().ToString();
            Sign(id, CheckLoginUser.Action_Login, apname: "First");
            // The same IP and session, still s1, updates the existing row in place, so APName
            // becomes Second. Each login adds its own history entry, so the count is 2.
            Assert.Equal(State(SysStatus.AuthState.可以登录), Sign(id, CheckLoginUser.Action_Login, apname: "Second"));
            Assert.Equal("Second", Current(id)["APName"]);
            Assert.Equal(2, new OOSMVCDBLL().Tbl_UserLoginLogByIDCount(id));
        }

        [Fact]
        public void LoginFromNewIpMovesTheRow()
        {
            string id = Guid.NewGuid().ToString();
            Sign(id, CheckLoginUser.Action_Login);
            // The IP and the session both change here, and the result is the IP state. The row is
            // updated to the new pair, while the history entry keeps the old IP and names the new
            // one in Note1.
            Assert.Equal(State(SysStatus.AuthState.IP发生变化), Sign(id, CheckLoginUser.Action_Login, "127.0.0.2", "s2"));
            Assert.Equal("127.0.0.2", Current(id)["IP"]);
            Assert.Equal("s2", Current(id)["SessionID"]);
            DataRow log = LastHistory(id);
            Assert.Equal(CheckLoginUser.Action_SYSReject_IP, log["Action"]);
            Assert.Equal("127.0.0.1", log["IP"]);
            Assert.Equal("New IP:127.0.0.2 SignIn", log["Note1"]);
        }

        [Fact]
        public void LoginInNewSessionMovesTheRow()
        {
            string id = Guid.NewGuid().ToString();
            Sign(id, CheckLoginUser.Action_Login);
            Assert.Equal(State(SysStatus.AuthState.Session发生变化), Sign(id, CheckLoginUser.Action_Login, session: "s2"));
            Assert.Equal("s2", Current(id)["SessionID"]);
            Assert.Equal(CheckLoginUser.Action_SYSReject_Session, LastHistory(id)["Action"]);
        }

        [Fact]
        public void LoginWithTwoRowsDeletesOneAndFails()
        {
            Guid id = Guid.NewGuid();
            // Saves two rows directly to build the duplicate state that a login cannot produce by
            // itself.
            for (int i = 0; i < 2; i++)
                Tbl_CurrentUserClass.Save(new Tbl_CurrentUser { UserID = id, IP = "127.0.0.1", SessionID = "s1", LoginTime = DateTime.Now, RefreshTime = DateTime.Now });
            // Login reports a server error on duplicates, yet it still deletes one of the two
            // rows.
            Assert.Equal(State(SysStatus.AuthState.服务器错误), Sign(id.ToString(), CheckLoginUser.Action_Login));
            Assert.Equal(1, Tbl_CurrentUserClass.GetCurrentUserByUserId(id.ToString()).Rows.Count);
        }

        [Fact]
        public void RejectedRequestsWriteNoRow()
        {
            string id = Guid.NewGuid().ToString();
            // An empty full name is rejected. Unknown actions, and SYSReject actions passed as
            // requests, give 授权异常. A non-GUID id gives 内部错误.
            Assert.Equal(State(SysStatus.AuthState.用户ID验证错误),
                CheckLoginUser.UserAllowedLogin(id, "user", "OOSAdmin", "Home", CheckLoginUser.Action_Login, "127.0.0.1", "s1", ""));
            Assert.Equal(State(SysStatus.AuthState.授权异常), Sign(id, "Other"));
            Assert.Equal(State(SysStatus.AuthState.授权异常),
                CheckLoginUser.UserAllowedLogin("", "", "", "", CheckLoginUser.Action_SYSReject_Session, "", "", ""));
            Assert.Equal(State(SysStatus.AuthState.内部错误), Sign("not-a-guid", CheckLoginUser.Action_Login));
            Assert.Equal(0, Tbl_CurrentUserClass.GetCurrentUserByUserId(id).Rows.Count);
        }

        [Fact]
        public void LogoutRemovesTheRowAndWritesHistory()
        {
            string id = Guid.NewGuid().ToString();
            Sign(id, CheckLoginUser.Action_Login);
            // Logout returns the same state as a successful login and removes the current row.
            Assert.Equal(State(SysStatus.AuthState.可以登录), Sign(id, CheckLoginUser.Action_Logout));
            Assert.Equal(0, Tbl_CurrentUserClass.GetCurrentUserByUserId(id).Rows.Count);
            Assert.Equal(CheckLoginUser.Action_Logout, LastHistory(id)["Action"]);
        }

        [Fact]
        public void CheckAuthAllowsTheSameIpAndSession()
        {
            string id = Guid.NewGuid().ToString();
            Sign(id, CheckLoginUser.Action_Login);
            Assert.Equal(State(SysStatus.AuthState.可以登录), Sign(id, CheckLoginUser.Action_CheckAuth));
        }

        [Fact]
        public void CheckAuthFromNewIpFailsAndMovesTheRow()
        {
            string id = Guid.NewGuid().ToString();
            Sign(id, CheckLoginUser.Action_Login);
            // Unlike Login, CheckAuth fails on a new IP, but it still moves the row to the new IP
            // and session.
            Assert.Equal(State(SysStatus.AuthState.错误状态), Sign(id, CheckLoginUser.Action_CheckAuth, "127.0.0.2", "s2"));
            Assert.Equal("127.0.0.2", Current(id)["IP"]);
            Assert.Equal("s2", Current(id)["SessionID"]);
        }

        [Fact]
        public void CheckAuthInNewSessionFailsAndKeepsTheSession()
        {
            string id = Guid.NewGuid().ToString();
            Sign(id, CheckLoginUser.Action_Login);
            // When only the session changes, CheckAuth leaves SessionID at s1 and only logs the
            // rejection.
            Assert.Equal(State(SysStatus.AuthState.错误状态), Sign(id, CheckLoginUser.Action_CheckAuth, session: "s2"));
            Assert.Equal("s1", Current(id)["SessionID"]);
            Assert.Equal(CheckLoginUser.Action_SYSReject_Session, LastHistory(id)["Action"]);
        }

        [Fact]
        public void CheckAuthWithoutRowIsInternalError()
        {
            // Without a prior login there is no current row, and CheckAuth treats that as an
            // internal error.
            Assert.Equal(State(SysStatus.AuthState.内部错误), Sign(Guid.NewGuid().ToString(), CheckLoginUser.Action_CheckAuth));
        }
    }
}
