/*
 * Checks account writes against the database. A random name is inserted through InsertUser and
 * then looked up two ways. A user's roles are seeded through LINQ to SQL plus a raw insert, and
 * then GetUserRoleInfo reads them back.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

namespace OOSMVCDB.Tests
{
    /// <summary>Accounts and their roles through OOSMVCDBLL.</summary>
    public class AccountTests
    {
        [Fact]
        public void InsertedUserExistsAndIsCounted()
        {
            var bll = new OOSMVCDBLL();
            string name = "acct-" + Guid.NewGuid().ToString("N");
            // CheckUserExists returns true while the name is still free and false once it is
            // taken.
            Assert.True(bll.CheckUserExists(name));
            Assert.Equal(0, bll.GetSystemUserCount(name));
            Assert.True(bll.InsertUser(name, "pwd", "Full Name", "C001", "ADO001"));
            Assert.False(bll.CheckUserExists(name));
            // Counting by name.Substring(3), which drops the leading "acc", still finds exactly
            // one user, so GetSystemUserCount matches on part of the name.
            Assert.Equal(1, bll.GetSystemUserCount(name.Substring(3)));
        }

        [Fact]
        public void GetUserRoleInfoMarksTheUsersRolesInTheFullList()
        {
            Guid group = Guid.NewGuid(), emptyGroup = Guid.NewGuid(), held = Guid.NewGuid(), notHeld = Guid.NewGuid();
            using (var db = new OOSMVCDBDataDataContext(OOSMVCDBConnString.ConnectionString))
            {
                db.RoleGroup.InsertOnSubmit(new RoleGroup { RoleGroupId = group, Name = "Group" });
                db.RoleGroup.InsertOnSubmit(new RoleGroup { RoleGroupId = emptyGroup, Name = "Empty" });
                db.RoleBase.InsertOnSubmit(new RoleBase { RoleId = held, Name = "Held", RoleGroupId = group });
                db.RoleBase.InsertOnSubmit(new RoleBase { RoleId = notHeld, Name = "NotHeld", RoleGroupId = group });
                db.SubmitChanges();
            }
            Guid user = Guid.NewGuid();
            // The user exists only as a role link; no SystemUser row is inserted for it.
            new OOSMVCDBClass().ExecuteNonQuery("insert into SystemUserRoles(SystemUserId,RoleId) values(@SystemUserId,@RoleId)",
                new[] { new SqlParameter("@SystemUserId", user), new SqlParameter("@RoleId", held) });

            // The user id is passed in upper case, and the held role is still marked, so the
            // lookup does not depend on the GUID's letter case.
            var rows = new OOSMVCDBLL().GetUserRoleInfo(user.ToString().ToUpperInvariant()).Rows.Cast<DataRow>().ToList();
            Assert.Equal("1", rows.Single(r => held.Equals(r["RoleId"]))["IsRole"]);
            Assert.Equal("0", rows.Single(r => notHeld.Equals(r["RoleId"]))["IsRole"]);
            // IsRole comes back as the string "1" or "0". A group with no roles still yields a
            // row, matched here by RoleGroupId.
            Assert.Equal("0", rows.Single(r => emptyGroup.Equals(r["RoleGroupId"]))["IsRole"]);
        }
    }
}
