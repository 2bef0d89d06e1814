/*
 * Checks paging and counting of online users filtered by a random name prefix, and removal by user
 * id. Also checks paging of one user's login history, written through SignInTests.Sign.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;

namespace OOSMVCDB.Tests
{
    /// <summary>Online users and login history through OOSMVCDBLL.</summary>
    public class OnlineUserTests
    {
        static string[] Column(DataTable dt, string name)
        {
            // Values go through ToString, so a null column comes back as an empty string.
            return dt.Rows.Cast<DataRow>().Select(r => r[name].ToString()).ToArray();
        }

        [Fact]
        public void PagesCountsAndRemovesOnlineUsers()
        {
            var bll = new OOSMVCDBLL();
            string tag = "ou" + Guid.NewGuid().ToString("N");
            int before = bll.GetCurrentUserCount();
            var ids = new Guid[3];
            for (int i = 0; i < 3; i++)
            {
                ids[i] = Guid.NewGuid();
                // Only name, id and the two times are set; the other properties stay at their
                // defaults.
                Tbl_CurrentUserClass.Save(new Tbl_CurrentUser { UserID = ids[i], UserName = tag + i, LoginTime = DateTime.Now, RefreshTime = DateTime.Now });
            }
            Assert.Equal(3, bll.GetTbl_CurrentUserCount(tag));
            Assert.Equal(before + 3, bll.GetCurrentUserCount());
            // Pages are numbered from 1: page 1 of size 2 holds names 0 and 1, and page 2 holds
            // the remaining name 2.
            Assert.Equal(new[] { tag + 0, tag + 1 }, Column(bll.GetTbl_CurrentUser(1, 2, tag), "UserName"));
            Assert.Equal(new[] { tag + 2 }, Column(bll.GetTbl_CurrentUser(2, 2, tag), "UserName"));

            // The return value is the number of rows removed for that user id.
            Assert.Equal(1, bll.RemoveOnlinenumBLL(ids[1].ToString()));
            Assert.Equal(2, bll.GetTbl_CurrentUserCount(tag));
        }

        [Fact]
        public void PagesLoginHistoryOfOneUser()
        {
            var bll = new OOSMVCDBLL();
            string id = Guid.NewGuid().ToString();
            SignInTests.Sign(id, CheckLoginUser.Action_Login);
            SignInTests.Sign(id, CheckLoginUser.Action_Logout);
            SignInTests.Sign(id, CheckLoginUser.Action_Login);
            SignInTests.Sign(Guid.NewGuid().ToString(), CheckLoginUser.Action_Login);

            // Only the three entries for this id are counted; the login under a second id is left
            // out.
            Assert.Equal(3, bll.Tbl_UserLoginLogByIDCount(id));
            Assert.Equal(new[] { "Login", "Logout" }, Column(bll.Tbl_UserLoginLogByID(id, 1, 2), "Action"));
            Assert.Equal(new[] { "Login" }, Column(bll.Tbl_UserLoginLogByID(id, 2, 2), "Action"));
        }
    }
}
