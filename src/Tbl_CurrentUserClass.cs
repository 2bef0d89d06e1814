/*
 * Reads and writes Tbl_CurrentUser by two routes: LINQ to SQL contexts for inserting, loading by
 * ID, the reflective update and the ID-based update and delete commands; OOSMVCDBClass helpers for
 * lookups and deletes by user ID, session ID or user name. Each method creates its own context or
 * helper, so nothing is shared between calls. The exact-match lookups bind a null argument as an
 * empty string.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Linq.SqlClient;
using System.Data.SqlClient;
using System.Linq.Expressions;
using System.Reflection;
using OOSMVCDB;

namespace OOSMVCDB
{
	/// <summary>
	///	表	Tbl_CurrentUser的LINQ数据访问类
	/// </summary>
	public class Tbl_CurrentUserClass
	{
		 /// <summary>
		/// 保存实体
		/// </summary>
		public static long Save(Tbl_CurrentUser entity)
		{
			using (var db = new OOSMVCDBDataDataContext(OOSMVCDBConnString.ConnectionString))
			{
				// Insert and submit happen in one context; the returned ID is the entity's value
				// as it stands after SubmitChanges.
				db.Tbl_CurrentUser.InsertOnSubmit(entity);
				db.SubmitChanges();
				return entity.ID;
			}
		}

        /// <summary>
        /// 保存更新后的实体
        /// </summary>
        public static void UpdateCurrentUserData(Tbl_CurrentUser entity)
        {
            using (var db = new OOSMVCDBDataDataContext(OOSMVCDBConnString.ConnectionString))
            {
                var query = db.Tbl_CurrentUser.Where(p => p.ID == entity.ID);
                // Single throws if no row, or more than one row, has this ID.
                Tbl_CurrentUser entityToUpdate = query.Single();

                //实体赋值.
                Type t = typeof(Tbl_CurrentUser);
                // Copies every public property of the passed entity onto the tracked one, so the
                // context detects the changes and SubmitChanges writes them; the passed entity
                // itself is never attached.
                PropertyInfo[] ps = t.GetProperties();
                foreach (PropertyInfo p in ps)
                {
                    t.GetProperty(p.Name).SetValue(entityToUpdate, t.GetProperty(p.Name).GetValue(entity, null), null);
                }


                db.SubmitChanges();
            }
        }
		
		/// <summary>
		/// 根据主键删除实体
		/// </summary>
		public static void Delete(long id)
		{
			using (var db =  new OOSMVCDBDataDataContext(OOSMVCDBConnString.ConnectionString))
			{
				// The long id is formatted into the text, so only digits and a possible minus sign
				// can appear in it.
				string sql = string.Format("delete from dbo.Tbl_CurrentUser where ID={0}", id);
				db.ExecuteCommand(sql);
				db.SubmitChanges();
			}
		}

        /// <summary>
        /// 根据Userid获取CurrentUserRecord
        /// </summary>

        public static DataTable GetCurrentUserByUserId(string Userid)
        {
            string strSql = string.Format(
@"select * from tbl_currentuser where userid=@UserID");

            OOSMVCDBClass db = new OOSMVCDBClass();
            // Returns every matching row as a DataTable, which may be empty.
            var dt = db.GetDBDataBySQL(strSql, new SqlParameter[] { new SqlParameter("@UserID", Userid ?? string.Empty) });
            if (dt.Rows.Count < 0)
            {
                throw new Exception("sql Erro");
            }
            return dt;
        }

        /// <summary>
        /// 根据_SessionId获取CurrentUserRecord
        /// </summary>

        public static DataTable GetCurrentUserBySessionId(string _SessionId)
        {
            string strSql = string.Format(
@"select * from tbl_currentuser where SessionID=@SessionID");

            OOSMVCDBClass db = new OOSMVCDBClass();
            // Same lookup pattern, keyed on SessionID.
            var dt = db.GetDBDataBySQL(strSql, new SqlParameter[] { new SqlParameter("@SessionID", _SessionId ?? string.Empty) });
            if (dt.Rows.Count < 0)
            {
                throw new Exception("sql Erro");
            }

            return dt;
        }

        /// <summary>
        /// 根据Username获取CurrentUserRecord
        /// </summary>

        public static DataTable GetCurrentUserByUserName(string _UserName)
        {
            string strSql = string.Format(
@"select * from tbl_currentuser where UserName = @UserName");

            OOSMVCDBClass db = new OOSMVCDBClass();
            // Exact name match, unlike the LIKE search in GetCurrentUser.
            var dt = db.GetDBDataBySQL(strSql, new SqlParameter[] { new SqlParameter("@UserName", _UserName ?? string.Empty) });
            if (dt.Rows.Count < 0)
            {
                throw new Exception("sql Erro");
            }
            return dt;
        }

        /// <summary>
        /// 根据ID获取CurrentUser对象
        /// </summary>
        /// <param name="_id">主键ID</param>
        /// <returns></returns>
        public static Tbl_CurrentUser GetUserByID(long _id)
        {
            using (var db = new OOSMVCDBDataDataContext(OOSMVCDBConnString.ConnectionString))
            {
                var query = db.Tbl_CurrentUser.Where(to => to.ID.Equals(_id));
                // Single throws when no row matches; the loaded entity is returned after its
                // context is disposed.
                return query.Single();
            }
        }

        /// <summary>
        /// 根据userid 删除在线用户
        /// </summary>
        public static void DeleteByUserID(string userid)
        {
            string cmdText = string.Format(
@"delete from dbo.Tbl_CurrentUser where UserID=@UserID");

            OOSMVCDBClass db = new OOSMVCDBClass();
            // Removes every row for this user ID; affecting 0 rows raises no error.
            int n = db.ExecuteNonQuery(cmdText, new SqlParameter[] { new SqlParameter("@UserID", userid ?? string.Empty) });
            if (n < 0)
            {
                throw new Exception("sql Erro");
            }
        }

        /// <summary>
        /// 获取当前在线用户
        /// </summary>

        public static DataTable GetCurrentUser(string _username)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append(@"select * from tbl_currentuser ");
            // Each fragment ends with a space so the appended clauses stay separate; without a
            // name no filter is added and every row is returned.
            if (!string.IsNullOrEmpty(_username))
                strSql.Append(@"where username like @UserName ");
            // Rows are ordered by APName, then by RefreshTime within each APName.
            strSql.Append(@"order by APName, RefreshTime");

            OOSMVCDBClass db = new OOSMVCDBClass();
            // The parameter is always sent; when no name is given the text has no @UserName and it
            // goes unused.
            var dt = db.GetDBDataBySQL(strSql.ToString(), new SqlParameter[] { new SqlParameter("@UserName", "%" + _username + "%") });
            if (dt.Rows.Count < 0)
            {
                throw new Exception("sql Erro");
            }
            return dt;
        }

        /// <summary>
        /// 刷新IP
        /// </summary>
        public static void updateIP(long id, string IP, DateTime RefreshTime)
        {
            using (var db = new OOSMVCDBDataDataContext(OOSMVCDBConnString.ConnectionString))
            {
                string cmdText = 
    @"update  dbo.Tbl_CurrentUser set IP={1}, RefreshTime={2} where ID={0}";

                // LINQ to SQL binds {0}, {1} and {2} as SQL parameters from the trailing arguments
                // in order, so id fills {0} even though it appears last in the text.
                db.ExecuteCommand(cmdText, id, IP ?? string.Empty, RefreshTime);
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// 刷新session ID
        /// </summary>
        public static void updateSession(long id, string SessionID, DateTime RefreshTime)
        {
            using (var db = new OOSMVCDBDataDataContext(OOSMVCDBConnString.ConnectionString))
            {
                string cmdText = 
    @"update  dbo.Tbl_CurrentUser set SessionID={1}, RefreshTime={2} where ID={0}";

                // Same binding as updateIP; only SessionID and RefreshTime change for the row with
                // this ID.
                db.ExecuteCommand(cmdText, id, SessionID ?? string.Empty, RefreshTime);
                db.SubmitChanges();
            }
        }

	}
}
