/*
 * Drives OOSMVCDBClass's raw-SQL helpers, with and without parameters. It also shows that a bad
 * statement surfaces as an exception carrying the database's message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

namespace OOSMVCDB.Tests
{
    /// <summary>OOSMVCDBClass: SQL text passed through to the database.</summary>
    public class RawSqlTests
    {
        [Fact]
        public void RunsStatementsInEveryForm()
        {
            var db = new OOSMVCDBClass();
            string name = "raw-" + Guid.NewGuid().ToString("N");
            // UpdateDBBySQL and ExecuteNonQuery both return the number of rows affected.
            Assert.Equal(1, db.UpdateDBBySQL("insert into SystemUser(SystemUserId,OOS_username) values(@SystemUserId,@Name)",
                new List<SqlParameter> { new SqlParameter("@SystemUserId", Guid.NewGuid()), new SqlParameter("@Name", name) }));
            Assert.Equal(1, db.ExecuteNonQuery("update SystemUser set FullName=@FullName where OOS_username=@Name",
                new[] { new SqlParameter("@FullName", "Full " + name), new SqlParameter("@Name", name) }));
            // Other rows without a CustomerId may match too, so the test requires only at least
            // one.
            Assert.True(db.ExecuteNonQuery("update SystemUser set CustomerId=FullName where CustomerId is null") >= 1);

            DataTable byParameter = db.GetDBDataBySQL("select CustomerId from SystemUser where OOS_username=@Name", new[] { new SqlParameter("@Name", name) });
            // The parameterless update copied FullName into CustomerId, which this read confirms.
            Assert.Equal("Full " + name, byParameter.Rows[0]["CustomerId"]);
            DataTable byText = db.GetDBDataBySQL("select OOS_username from SystemUser");
            Assert.Contains(name, byText.Rows.Cast<DataRow>().Select(r => r["OOS_username"]));
            // GetOne returns the value of the single selected column.
            Assert.Equal(name, db.GetOne("select OOS_username from SystemUser where FullName=@FullName",
                new List<SqlParameter> { new SqlParameter("@FullName", "Full " + name) }));
        }

        [Fact]
        public void BadStatementThrowsInEveryForm()
        {
            var db = new OOSMVCDBClass();
            // The message names the missing table, so the database's error text reaches the
            // caller.
            Assert.Contains("NoSuchTable", Assert.ThrowsAny<Exception>(() => db.GetDBDataBySQL("select * from NoSuchTable")).Message);
            // The overload that takes a parameter array throws too, even with an empty array.
            Assert.ThrowsAny<Exception>(() => db.GetDBDataBySQL("select * from NoSuchTable", new SqlParameter[0]));
        }
    }
}
