// Stand-in for SQL Server: runs the T-SQL that arrives over TDS on an in-memory SQLite database,
// built from the schema file at each start, after the few rewrites SQLite needs.
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

/// <summary>One result set: column names, their SQL Server types and the rows.</summary>
sealed record ResultSet(string[] Names, string[] Types, List<object[]> Rows);

sealed class Database
{
    const RegexOptions Ci = RegexOptions.IgnoreCase;
    readonly SqliteConnection _conn = new SqliteConnection("Data Source=:memory:");

    public Database(string schemaFile)
    {
        _conn.Open();
        string schema = Rewrite(File.ReadAllText(schemaFile));
        // Text compares case-insensitively, as under SQL Server's default collation.
        schema = Regex.Replace(schema, @"\b(nvarchar\s*\(\s*\d+\s*\)|uniqueidentifier)", "$1 COLLATE NOCASE", Ci);
        // An identity column becomes an INTEGER that takes the row's rowid: as the key it is the
        // rowid itself, elsewhere a trigger copies the rowid in.
        schema = Regex.Replace(schema, @"CREATE TABLE (\w+) \((.*?)\n\);", m =>
        {
            var identity = Regex.Match(m.Groups[2].Value, @"(\w+) bigint IDENTITY\(1,1\) NOT NULL", Ci);
            if (!identity.Success) return m.Value;
            string table = m.Groups[1].Value, column = identity.Groups[1].Value;
            return m.Value.Replace(identity.Value, column + " INTEGER")
                + $"\nCREATE TRIGGER {table}_identity AFTER INSERT ON {table} WHEN new.{column} IS NULL"
                + $" BEGIN UPDATE {table} SET {column} = new.rowid WHERE rowid = new.rowid; END;";
        }, RegexOptions.Singleline);
        using var cmd = _conn.CreateCommand();
        cmd.CommandText = schema;
        cmd.ExecuteNonQuery();
    }

    /// <summary>
    /// The rewrites from T-SQL to SQLite: no schema prefix, TOP (n) as LIMIT n, SCOPE_IDENTITY() as
    /// last_insert_rowid(), @@ROWCOUNT as changes(), a ';' between statements that a blank line
    /// parts, and parameter names in one case, since T-SQL's are case-insensitive. A bare name that
    /// ends an ORDER BY binds, as in T-SQL, to the select list's column of that name, so it takes
    /// that column's table prefix.
    /// </summary>
    static string Rewrite(string sql)
    {
        sql = Regex.Replace(sql, @"(?<=\S)(\s*\n\s*\n\s*)(?=(SELECT|INSERT|UPDATE|DELETE)\b)", ";$1", Ci);
        sql = Regex.Replace(sql, @"\[dbo\]\.|\bdbo\.", "", Ci);
        sql = Regex.Replace(sql, @"CONVERT\s*\(\s*BigInt\s*,\s*SCOPE_IDENTITY\s*\(\s*\)\s*\)", "last_insert_rowid()", Ci);
        sql = Regex.Replace(sql, @"@@ROWCOUNT", "changes()", Ci);
        var top = Regex.Match(sql, @"^(\s*SELECT\s+)TOP\s*\(\s*(\d+)\s*\)", Ci);
        if (top.Success)
            sql = top.Groups[1].Value + sql.Substring(top.Length) + " LIMIT " + top.Groups[2].Value;
        sql = Regex.Replace(sql, @"(\bORDER\s+BY\s+)(\w+)(\s*)$", m =>
        {
            var column = Regex.Match(sql, @"\b(\w+\.)" + m.Groups[2].Value + @"\s*(,|\bFROM\b)", Ci);
            return column.Success ? m.Groups[1].Value + column.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value : m.Value;
        }, Ci);
        return Regex.Replace(sql, @"'(?:[^']|'')*'|@\w+", m => m.Value[0] == '@' ? m.Value.ToLowerInvariant() : m.Value);
    }

    /// <summary>
    /// Runs a batch. Returns its result sets, and the rows that its INSERT, UPDATE and DELETE
    /// statements changed, or -1 when it has none.
    /// </summary>
    public (List<ResultSet> Results, int Affected) Execute(string sql, IEnumerable<(string Name, object Value)> parameters)
    {
        using var cmd = _conn.CreateCommand();
        cmd.CommandText = Rewrite(sql);
        foreach (var (name, value) in parameters)
            cmd.Parameters.AddWithValue(name.ToLowerInvariant(), value ?? DBNull.Value);
        var results = new List<ResultSet>();
        using var reader = cmd.ExecuteReader();
        do
        {
            if (reader.FieldCount == 0) continue;
            var rows = new List<object[]>();
            string[] types = null;
            while (reader.Read())
            {
                var row = new object[reader.FieldCount];
                reader.GetValues(row);
                rows.Add(row);
                types ??= ColumnTypes(reader);
            }
            results.Add(new ResultSet(
                Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray(),
                types ?? ColumnTypes(reader), rows));
        } while (reader.NextResult());
        return (results, reader.RecordsAffected);
    }

    /// <summary>A column's declared type, or for an expression the SQLite type of its value.</summary>
    static string[] ColumnTypes(SqliteDataReader reader) =>
        Enumerable.Range(0, reader.FieldCount).Select(i => reader.GetDataTypeName(i).ToLowerInvariant()).ToArray();

    public void Run(string sql)
    {
        using var cmd = _conn.CreateCommand();
        cmd.CommandText = sql;
        cmd.ExecuteNonQuery();
    }

    /// <summary>datetime values are kept as text that sorts in time order.</summary>
    public static string DateText(DateTime value) =>
        value.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
}
