/*
 * Provides the connection string used across this assembly and thin wrappers over
 * OOSDataCore.SQLDBHelper. Each OOSMVCDBClass method creates a new helper with the cached
 * connection string and forwards the SQL text and parameters to it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Data;
using OOSDataCore;


namespace OOSMVCDB
{
    public class OOSMVCDBConnString
    { 

        /// <summary>
        /// Cached after the first successful read; there is no lock, so two threads can both read
        /// the configuration, and each stores the same value.
        /// </summary>
        private static string _connectionstring;

        public static string ConnectionString
        {
            get
            {
                if (String.IsNullOrEmpty(OOSMVCDBConnString._connectionstring))
                {
                    // If no OOSMVCDBContext entry exists, the indexer returns null and reading
                    // ConnectionString throws NullReferenceException. Nothing is cached in that
                    // case, so every later call retries the read.
                    OOSMVCDBConnString._connectionstring = ConfigurationManager.ConnectionStrings["OOSMVCDBContext"].ConnectionString;

                }
                return OOSMVCDBConnString._connectionstring;
            }
        }
    }

    public class OOSMVCDBClass
    {
        
        public DataTable GetDBDataBySQL(string _sql)
        {
             
            OOSDataCore.SQLDBHelper _SQLDBHelper = new OOSDataCore.SQLDBHelper(OOSMVCDBConnString.ConnectionString);
            string _msg = "";
            // A failed query throws with the helper's message, as the SqlParameter[] overload
            // does, so a caller can tell it from an empty result.
            DataTable _deDT = _SQLDBHelper.SqlDataQuery(_sql, out _msg);
            if (!String.IsNullOrEmpty(_msg))
            {
                throw new Exception(_msg);
            }

            return _deDT;
        }

        public int ExecuteNonQuery(string _sql)
        {

            OOSDataCore.SQLDBHelper _SQLDBHelper = new OOSDataCore.SQLDBHelper(OOSMVCDBConnString.ConnectionString);

            // The cast to IDbDataParameter[] selects the helper overload that takes a parameter
            // array, sending the SQL with no parameters.
            return _SQLDBHelper.ExecuteNonQuery(_sql, (IDbDataParameter[])null);

        }


        public int ExecuteNonQuery(string _sql, SqlParameter[] spara)
        {

            OOSDataCore.SQLDBHelper _SQLDBHelper = new OOSDataCore.SQLDBHelper(OOSMVCDBConnString.ConnectionString);

            return _SQLDBHelper.ExecuteNonQuery(_sql, spara);

        }

        public DataTable GetDBDataBySQL(string _sql, SqlParameter[] spara)
        {

            OOSDataCore.SQLDBHelper _SQLDBHelper = new OOSDataCore.SQLDBHelper(OOSMVCDBConnString.ConnectionString);

            return _SQLDBHelper.SqlDataQuery(_sql, spara);
        }

        public int UpdateDBBySQL(string _sql, List<SqlParameter> spara)
        {

            OOSDataCore.SQLDBHelper _SQLDBHelper = new OOSDataCore.SQLDBHelper(OOSMVCDBConnString.ConnectionString);

            // Calls the helper's ExecuteNonquery, spelled with a lower-case q, which takes a List
            // of parameters rather than an array.
            return _SQLDBHelper.ExecuteNonquery(_sql, spara);

        }

        public object GetOne(string sql, List<SqlParameter> paras)
        {
            OOSDataCore.SQLDBHelper _SQLDBHelper = new OOSDataCore.SQLDBHelper(OOSMVCDBConnString.ConnectionString);
            // Returns whatever ExecuteScalar yields for the query, typically the first column of
            // the first row.
            return _SQLDBHelper.ExecuteScalar(sql, paras);
        }
    
    }
}
