/*
 * Exercises the online-user table directly. One test walks a row through save, field updates,
 * lookups by session, name and id, and both delete paths. The other checks the filter and sort
 * order of GetCurrentUser using a shared random name prefix.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;

namespace OOSMVCDB.Tests
{
    /// <summary>Online-user records through Tbl_CurrentUserClass.</summary>
    public class CurrentUserTests
    {
        /// <summary>
        /// Gives each row a new UserID and SessionID and the same time for login and refresh, and
        /// relies on Save to fill in the generated ID.
        /// </summary>
        static Tbl_CurrentUser Save(string name, string apname, DateTime refreshed)
        {
            var user = new Tbl_CurrentUser { UserID = Guid.NewGuid(), UserName = name, APName = apname, IP = "127.0.0.1", SessionID = Guid.NewGuid().ToString(), LoginTime = refreshed, RefreshTime = refreshed };
            Tbl_CurrentUserClass.Save(user);
            return user;
        }

        [Fact]
        public void SaveReadUpdateAndDelete()
        {
            var user = Save("cu-" + Guid.NewGuid().ToString("N"), "A", DateTime.Now);
            Assert.True(user.ID > 0);
            Tbl_CurrentUser read = Tbl_CurrentUserClass.GetUserByID(user.ID);
            Assert.Equal(user.UserID, read.UserID);
            read.APName = "B";
            Tbl_CurrentUserClass.UpdateCurrentUserData(read);
            string session = Guid.NewGuid().ToString();
            Tbl_CurrentUserClass.updateIP(user.ID, "127.0.0.3", DateTime.Now);
            Tbl_CurrentUserClass.updateSession(user.ID, session, DateTime.Now);

            // The session was set only by updateSession. Finding the row by it and seeing APName B
            // and the new IP shows that all three updates reached the same row.
            DataRow row = Tbl_CurrentUserClass.GetCurrentUserBySessionId(session).Rows.Cast<DataRow>().Single();
            Assert.Equal("B", row["APName"]);
            Assert.Equal("127.0.0.3", row["IP"]);
            Assert.Equal(user.ID, Tbl_CurrentUserClass.GetCurrentUserByUserName(user.UserName).Rows[0]["ID"]);

            Tbl_CurrentUserClass.Delete(user.ID);
            Assert.Equal(0, Tbl_CurrentUserClass.GetCurrentUserByUserId(user.UserID.ToString()).Rows.Count);
            var other = Save(user.UserName, "A", DateTime.Now);
            // The second row is removed through its upper-case UserID string. The name lookup then
            // finding nothing shows that both rows are gone.
            Tbl_CurrentUserClass.DeleteByUserID(other.UserID.ToString().ToUpperInvariant());
            Assert.Equal(0, Tbl_CurrentUserClass.GetCurrentUserByUserName(user.UserName).Rows.Count);
        }

        [Fact]
        public void GetCurrentUserFiltersByNameAndOrdersByApNameThenRefresh()
        {
            string tag = Guid.NewGuid().ToString("N");
            Save(tag + "x", "Z", DateTime.Now);
            Save(tag + "y", "A", DateTime.Now.AddHours(-1));
            Save(tag + "z", "A", DateTime.Now.AddHours(-2));

            var named = Tbl_CurrentUserClass.GetCurrentUser(tag).Rows.Cast<DataRow>().Select(r => (string)r["UserName"]);
            // Rows sort by APName, then by RefreshTime ascending: z (A, two hours ago) comes
            // before y (A, one hour ago), and x (Z) comes last although it is the newest.
            Assert.Equal(new[] { tag + "z", tag + "y", tag + "x" }, named);
            // An empty filter returns every row, these three included.
            var all = Tbl_CurrentUserClass.GetCurrentUser("").Rows.Cast<DataRow>().Select(r => r["UserName"] as string);
            Assert.Contains(tag + "x", all);
        }
    }
}
