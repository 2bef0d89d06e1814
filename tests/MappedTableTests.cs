/*
 * Round-trips four LINQ to SQL entities through three separate data contexts. The later reads and
 * the final check therefore come from the database rather than from the first context's tracked
 * objects.
 */
using System;
using System.Linq;
using Xunit;

namespace OOSMVCDB.Tests
{
    /// <summary>Tables mapped by OOSMVCDBDataDataContext, written and read back through LINQ to SQL.</summary>
    public class MappedTableTests
    {
        [Fact]
        public void WritesAndReadsBackMappedTables()
        {
            string code = "F-" + Guid.NewGuid().ToString("N").Substring(0, 10);
            Guid logId = Guid.NewGuid(), group = Guid.NewGuid(), role = Guid.NewGuid();
            // 670 ms is exactly 201 of the 1/300-second steps a datetime column stores, so the
            // value reads back equal to the one written.
            var created = new DateTime(2026, 1, 2, 3, 4, 5, 670);
            using (var db = new OOSMVCDBDataDataContext(OOSMVCDBConnString.ConnectionString))
            {
                var file = new OOSFilePub { FileCode = code, BrandId = "ADO001", NodeCateID = 5, FileName = "a.pdf", IsEnabled = true, CreatedOn = created };
                db.OOSFilePub.InsertOnSubmit(file);
                db.OOSFileActionLog.InsertOnSubmit(new OOSFileActionLog { ID = logId, FileCode = code, FileActionType = "Upload", CreatedOn = created });
                db.RoleGroup.InsertOnSubmit(new RoleGroup { RoleGroupId = group, Name = "Group", IsDisabled = false });
                db.RoleBase.InsertOnSubmit(new RoleBase { RoleId = role, Name = "Role", RoleGroupId = group });
                db.SubmitChanges();
                // The ID was never set, so a positive value shows that SubmitChanges copied the
                // database-generated key back into the entity.
                Assert.True(file.ID > 0);
            }
            using (var db = new OOSMVCDBDataDataContext(OOSMVCDBConnString.ConnectionString))
            {
                OOSFilePub file = db.OOSFilePub.Single(f => f.FileCode == code);
                Assert.Equal(true, file.IsEnabled);
                Assert.Equal(created, file.CreatedOn);
                Assert.Equal(5, file.NodeCateID);
                file.FileName = "b.pdf";
                // Changing a tracked entity and submitting issues an update; the third context
                // confirms that it was stored.
                db.SubmitChanges();
                // The log, group and role rows are read through the second context, checking that
                // the bool and Guid columns come back as written.
                Assert.Equal("Upload", db.OOSFileActionLog.Single(l => l.ID == logId).FileActionType);
                Assert.Equal(false, db.RoleGroup.Single(g => g.RoleGroupId == group).IsDisabled);
                Assert.Equal(group, db.RoleBase.Single(r => r.RoleId == role).RoleGroupId);
            }
            using (var db = new OOSMVCDBDataDataContext(OOSMVCDBConnString.ConnectionString))
            {
                Assert.Equal("b.pdf", db.OOSFilePub.Single(f => f.FileCode == code).FileName);
            }
        }
    }
}
