using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace OOSDataCore
{
    /// <summary>
    /// ADO.NET helper over System.Data.SqlClient. Each call opens its own connection with the
    /// connection string given to the constructor and closes it before returning.
    /// </summary>
    public class SQLDBHelper
    {
        private string _connectionString;

        public SQLDBHelper(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>
        /// A failure does not throw: it comes back as an empty table, with its message in msg.
        /// </summary>
        public DataTable SqlDataQuery(string sql, out string msg)
        {
            msg = "";
            try
            {
                return SqlDataQuery(sql, null);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return new DataTable();
            }
        }

        public DataTable SqlDataQuery(string sql, SqlParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(_connectionString))
            using (SqlCommand cmd = CreateCommand(conn, sql, parameters))
            {
                DataTable dt = new DataTable();
                new SqlDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }

        public int ExecuteNonQuery(string sql, IDbDataParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(_connectionString))
            using (SqlCommand cmd = CreateCommand(conn, sql, parameters))
            {
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        public int ExecuteNonQuery(string sql, SqlParameter[] parameters)
        {
            return ExecuteNonQuery(sql, (IDbDataParameter[])parameters);
        }

        public int ExecuteNonquery(string sql, List<SqlParameter> parameters)
        {
            return ExecuteNonQuery(sql, parameters == null ? null : parameters.ToArray());
        }

        /// <summary>
        /// A null list means the statement has no parameters.
        /// </summary>
        public object ExecuteScalar(string sql, List<SqlParameter> parameters)
        {
            using (SqlConnection conn = new SqlConnection(_connectionString))
            using (SqlCommand cmd = CreateCommand(conn, sql, parameters))
            {
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }

        private static SqlCommand CreateCommand(SqlConnection conn, string sql, IEnumerable<IDbDataParameter> parameters)
        {
            SqlCommand cmd = new SqlCommand(sql, conn);
            if (parameters != null)
            {
                foreach (IDbDataParameter p in parameters)
                {
                    cmd.Parameters.Add(p);
                }
            }
            return cmd;
        }
    }
}
