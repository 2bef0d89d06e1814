/*
 * Runs parameterized SQL through the inherited GetDBDataBySQL, GetOne and ExecuteNonQuery helpers.
 * It checks and creates system users, builds a user's role checklist, and pages and counts the
 * current-user and login-log tables. It also adds, edits and deletes category nodes. The node
 * methods share one pattern: they record the SQL and the outcome in a StringWriter, return a bool
 * instead of throwing, and in finally save that text as a UTF-8 file in a per-operation subfolder
 * of the static PATH. For two listed brand IDs each node change goes to both NodeCategory and
 * NodeCategoryExt and succeeds only when both statements affect rows; other brands touch
 * NodeCategory alone.
 */
using Maxim.Model;
using OOSCommon;
using Maxim.Model.BaseModel;
using OOSDataCore;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;

namespace OOSMVCDB
{

    /// <summary>
    /// Declares no instance fields of its own; the only field here is the static log PATH, so each
    /// call works only from its arguments and the database.
    /// </summary>
    public class OOSMVCDBLL : OOSMVCDBClass
    {
        #region OOSMVCDBLL
        /// <summary>
        /// 校验用户账号是否存在
        /// </summary>
        /// <param name="oos_userName">账号</param>
        /// <returns>true：通过校验（不存在） false：未能通过检验【（存在）】</returns>
        public bool CheckUserExists(string oos_userName)
        {
            // Starts as true, meaning the name is free; only a matching row turns it to false.
            bool CheckSuccess = true; 

            string strSql = string.Format(@"select OOS_username from SystemUser
 where OOS_username=@OOS_username ");

            SqlParameter[] parameters = 
                {
                    new SqlParameter(){ParameterName="@OOS_username",Value=oos_userName}
                };
            // Exact match on the name, so names differing only in surrounding text count as
            // different accounts.
            DataTable dt = GetDBDataBySQL(strSql, parameters);

            //查询到的账号个数  （前提：账号唯一性，目前已确保唯一性）
            if (dt.Rows.Count > 0)
            {
                // Any returned row, even more than one, gives false, so callers treat true as
                // "name may be registered".
                CheckSuccess = false;//存在账号
            }
            return CheckSuccess;
        }

        /// <summary>
        /// 插入账户记录
        /// </summary>
        /// <returns>插入操作是否成功</returns>
        public bool InsertUser(string oos_userName, string pwd,string fullname,string customerid,string brandid)
        {
            // The key SystemUserId is a new GUID generated here, so callers never supply it; every
            // other value is bound exactly as passed.
            string strSql = string.Format(@"insert into SystemUser(SystemUserId,OOS_username,OOS_password,FullName,CustomerId,BrandId)
 values(@SystemUserId,@OOS_username,@OOS_password,@FullName,@CustomerId,@BrandId)");

            SqlParameter[] parameters = 
                {
                    new SqlParameter(){ParameterName="@SystemUserId",Value=Guid.NewGuid()},
                    new SqlParameter(){ParameterName="@OOS_username",Value=oos_userName},
                    new SqlParameter(){ParameterName="@OOS_password",Value=pwd},
                    new SqlParameter(){ParameterName="@FullName",Value=fullname},
                    new SqlParameter(){ParameterName="@CustomerId",Value=customerid},
                    new SqlParameter(){ParameterName="@BrandId",Value=brandid}
                };
            // Success means exactly one inserted row; any other count gives false, and with no
            // try/catch here any exception from the helper reaches the caller.
            return ExecuteNonQuery(strSql, parameters) == 1;
        }

        /// <summary>
        /// 获得与指定用户名模糊匹配的账号数量
        /// </summary>
        public int GetSystemUserCount(string oos_username)
        {
            // Matching rows are fetched and counted in memory rather than with COUNT in SQL.
            string strSql = string.Format(@" select SystemUserId from SystemUser  where oos_username like @oos_username  ");
            List<SqlParameter> parameters =
            new List<SqlParameter>() ;

            // The name is wrapped in % on both sides, so "li" matches "alice" as well as "li", and
            // any % or _ inside the name also act as wildcards.
            parameters.Add(
                new SqlParameter() { ParameterName = "@OOS_username", Value = "%"+oos_username+"%" })
                    ;
            return GetDBDataBySQL(strSql, parameters.ToArray()).Rows.Count;
        }

        /// <summary>
        /// 获取指定用户账号对应可选角色列表
        /// </summary>
        /// <param name="SystemUserid">UserID</param>
        /// <returns>用户可选角色列表</returns>
        public DataTable GetUserRoleInfo(string SystemUserid)
        {
            // Fetches the roles assigned to the user, joined to role and group names; only RoleId
            // is used below.
            string strSql = string.Format(@"
select rb.Name rbName ,rb.RoleId,rg.Name as rgName,sur.SystemUserId  
from RoleBase rb inner join 
 SystemUserRoles sur on rb.RoleId=sur.RoleId  inner join
 RoleGroup rg on rb.RoleGroupId=rg.RoleGroupId
 where SystemUserId=@SystemUserId
");

            SqlParameter[] parameters = 
                {
                    new SqlParameter(){ParameterName="@SystemUserId",Value=SystemUserid}
                };
            DataTable dt = GetDBDataBySQL(strSql, parameters);
            // Builds the distinct set of assigned RoleIds as strings; a role linked twice to the
            // user is recorded once.
            List<string> RoleID = new List<string>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (!RoleID.Contains(dt.Rows[i]["RoleId"].ToString()))
                {
                    RoleID.Add(dt.Rows[i]["RoleId"].ToString());
                }
            }
            // GetAllRole lists every role group; a group with no roles yields one row whose RoleId
            // is DBNull, which becomes an empty string and so is never marked as assigned.
            DataTable dt_RoleAll = GetAllRole();
            // Columns.Add with only a name creates a string column, so the 1 and 0 below are
            // stored as "1" and "0"; the Contains check avoids a duplicate-column exception.
            if (!dt_RoleAll.Columns.Contains("IsRole"))
            {
                dt_RoleAll.Columns.Add("IsRole");
            }
            // Example: the user holds RoleIds A and B and all roles are A, B and C, so IsRole
            // comes out 1, 1, 0; the result lists every role, not only the user's.
            for (int i = 0; i < dt_RoleAll.Rows.Count; i++)
            {

                if (RoleID.Contains(dt_RoleAll.Rows[i]["RoleId"].ToString()))
                {
                    dt_RoleAll.Rows[i]["IsRole"] = 1;
                }
                else
                {
                    dt_RoleAll.Rows[i]["IsRole"] = 0;
                }
            }


            return dt_RoleAll;
        }

        /// <summary>
        /// 获取该品牌存在的所有可选角色<RoleGroupName,(RoleName,RoleId)>列表（用户角色列表上方全部可选角色列表）
        /// </summary>
        /// <returns>角色列表<RoleGroupName,(RoleName,RoleId)></returns>
        protected DataTable GetAllRole()
        {
            // The left join keeps groups with no roles, and ordering by RoleGroupId keeps each
            // group's roles on adjacent rows.
            string strSql = string.Format(@"
select rg.Name as RoleGroupName ,rb.Name as RoleName ,rb.RoleId,rg.RoleGroupId
from RoleGroup rg left join 
RoleBase rb on rg.RoleGroupId=rb.RoleGroupId
Order by RoleGroupId ");
            return GetDBDataBySQL(strSql);
        }

        /// <summary>
        /// 生成节点参数，空值按空字符串处理
        /// </summary>
        private static SqlParameter NodeParameter(string name, object value)
        {
            // Null values become empty strings, so the columns receive '' rather than SQL NULL;
            // the SqlParameter type is inferred from the value passed.
            return new SqlParameter(name, value ?? string.Empty);
        }

        /// <summary>
        /// 更新节点
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        public bool UpdateNode(NodeCategoryModel n, LoginAccount User)
        {

            // Collects the log text; finally writes it to a file on every exit, including the
            // early returns and the caught exception.
            StringWriter sw = new StringWriter();
            string FuncName = "EditNode";
            sw.WriteLine("品牌ID:" + User.BrandId);
            try
            {
                // Only these two brand IDs also write NodeCategoryExt; every other brand updates
                // NodeCategory alone.
                if (User.BrandId == "ADO001" || User.BrandId == "ECI001")
                {
                    // The row is found by ID and every other listed column is overwritten, so
                    // fields left null in the model become empty strings.
                    string strNodeCategory = string.Format(@"UPDATE NodeCategory SET CateName=@CateName,EnCateName=@EnCateName,RootID=@RootID,ParentID=@ParentID,ProcessPage=@ProcessPage,ProcessPage_MVC=@ProcessPage_MVC,OrderID=@OrderID,CateDescription=@CateDescription,Note1=@Note1 WHERE ID=@ID");
                    SqlParameter[] nodeParameters =
                        {
                            NodeParameter("@CateName", n.CateName), NodeParameter("@EnCateName", n.EnCateName), NodeParameter("@RootID", n.RootID),
                            NodeParameter("@ParentID", n.ParentID), NodeParameter("@ProcessPage", n.ProcessPage), NodeParameter("@ProcessPage_MVC", n.ProcessPage_MVC),
                            NodeParameter("@OrderID", n.OrderID), NodeParameter("@CateDescription", n.CateDescription), NodeParameter("@Note1", n.Note1),
                            NodeParameter("@ID", n.ID)
                        };
                    sw.WriteLine("执行sql语句:" + strNodeCategory);
                    // The two updates run as separate statements, so this one stays applied if the
                    // Ext update changes nothing or throws.
                    int NodeCategoryOK = this.ExecuteNonQuery(strNodeCategory, nodeParameters);

                    // The Ext table gets the same fields except ProcessPage and Note1.
                    string strNodeCategoryExt = string.Format(@"UPDATE NodeCategoryExt  SET CateName=@CateName,EnCateName=@EnCateName,RootID=@RootID,ParentID=@ParentID,ProcessPage_MVC=@ProcessPage_MVC,OrderID=@OrderID,CateDescription=@CateDescription WHERE ID=@ID");
                    SqlParameter[] extParameters =
                        {
                            NodeParameter("@CateName", n.CateName), NodeParameter("@EnCateName", n.EnCateName), NodeParameter("@RootID", n.RootID),
                            NodeParameter("@ParentID", n.ParentID), NodeParameter("@ProcessPage_MVC", n.ProcessPage_MVC), NodeParameter("@OrderID", n.OrderID),
                            NodeParameter("@CateDescription", n.CateDescription), NodeParameter("@ID", n.ID)
                        };
                    sw.WriteLine("执行sql语句:" + strNodeCategoryExt);
                    int NodeCategoryExtOK = this.ExecuteNonQuery(strNodeCategoryExt, extParameters);

                    // True only when both statements touched at least one row; for example counts
                    // 1 and 0 give false although NodeCategory has already changed.
                    if (NodeCategoryOK > 0 && NodeCategoryExtOK > 0)
                    {
                        sw.WriteLine("更新成功.");
                        sw.WriteLine("操作人:" + User.Username);
                        sw.WriteLine("操作时间:" + DateTime.Now);
                        return true;
                    }
                    else
                    {
                        sw.WriteLine("更新失败.");
                        sw.WriteLine("操作人:" + User.Username);
                        sw.WriteLine("操作时间:" + DateTime.Now);
                        return false;
                    }
                }
                else
                {
                    // Same statement and parameters as the NodeCategory update above, without the
                    // Ext step.
                    string sql = string.Format(@"UPDATE NodeCategory SET CateName=@CateName,EnCateName=@EnCateName,RootID=@RootID,ParentID=@ParentID,ProcessPage=@ProcessPage,ProcessPage_MVC=@ProcessPage_MVC,OrderID=@OrderID,CateDescription=@CateDescription,Note1=@Note1 WHERE ID=@ID");
                    SqlParameter[] nodeParameters =
                        {
                            NodeParameter("@CateName", n.CateName), NodeParameter("@EnCateName", n.EnCateName), NodeParameter("@RootID", n.RootID),
                            NodeParameter("@ParentID", n.ParentID), NodeParameter("@ProcessPage", n.ProcessPage), NodeParameter("@ProcessPage_MVC", n.ProcessPage_MVC),
                            NodeParameter("@OrderID", n.OrderID), NodeParameter("@CateDescription", n.CateDescription), NodeParameter("@Note1", n.Note1),
                            NodeParameter("@ID", n.ID)
                        };
                    sw.WriteLine("执行sql语句:" + sql);
                    int result = this.ExecuteNonQuery(sql, nodeParameters);
                    // Zero affected rows, such as an ID with no row, is reported as failure.
                    if (result > 0)
                    {
                        sw.WriteLine("更新成功.");
                        sw.WriteLine("操作人:" + User.Username);
                        sw.WriteLine("操作时间:" + DateTime.Now);
                        return true;
                    }
                    else
                    {
                        sw.WriteLine("更新失败.");
                        sw.WriteLine("操作人:" + User.Username);
                        sw.WriteLine("操作时间:" + DateTime.Now);
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception is swallowed after its message and stack trace are logged; the
                // caller only sees false.
                sw.WriteLine("更新失败.");
                sw.WriteLine("操作人:" + User.Username);
                sw.WriteLine("操作时间:" + DateTime.Now);
                sw.WriteLine(ex.Message);
                sw.WriteLine(ex.StackTrace);
                return false;
            }
            finally
            {
                // The name joins brand, operation and DateTime.ToFileTime, a count of
                // 100-nanosecond ticks, so each call writes its own file.
                string filename = User.BrandId + "-" + FuncName + "-" + DateTime.Now.ToFileTime() + ".txt";
                // Creates the per-operation subfolder on first use; CreateDirectory also creates
                // missing parents such as the date folder.
                if (!Directory.Exists(PATH + "EditNode\\"))
                {
                    Directory.CreateDirectory(PATH + "EditNode\\");
                }
                // File.WriteAllText replaces any existing file of the same name.
                File.WriteAllText(PATH + "EditNode\\" + filename, sw.ToString(), System.Text.Encoding.UTF8);
            }

        }

        /// <summary>
        /// 更新节点
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        public bool UpdateNodeES(NodeCategoryModel n, LoginAccount User)
        {

            StringWriter sw = new StringWriter();
            string FuncName = "EditNodeES";
            sw.WriteLine("品牌ID:" + User.BrandId);
            try
            {
                // Changes only EsCateName in NodeCategoryExt, for any brand; an ID with no Ext row
                // affects 0 rows and the method returns false.
                string sql = string.Format(@"UPDATE NodeCategoryExt  SET EsCateName=@EsCateName WHERE ID=@ID");
                SqlParameter[] esParameters =
                    {
                        NodeParameter("@EsCateName", n.EsCateName), NodeParameter("@ID", n.ID)
                    };
                sw.WriteLine("执行sql语句:" + sql);
                int result = this.ExecuteNonQuery(sql, esParameters);
                if (result > 0)
                {
                    sw.WriteLine("更新成功.");
                    sw.WriteLine("操作人:" + User.Username);
                    sw.WriteLine("操作时间:" + DateTime.Now);
                    return true;
                }
                else
                {
                    sw.WriteLine("更新失败.");
                    sw.WriteLine("操作人:" + User.Username);
                    sw.WriteLine("操作时间:" + DateTime.Now);
                    return false;
                }
            }
            catch (Exception ex)
            {
                sw.WriteLine("更新失败.");
                sw.WriteLine("操作人:" + User.Username);
                sw.WriteLine("操作时间:" + DateTime.Now);
                sw.WriteLine(ex.Message);
                sw.WriteLine(ex.StackTrace);
                return false;
            }
            finally
            {
                // Same file naming as UpdateNode, but in the EditNodeES subfolder.
                string filename = User.BrandId + "-" + FuncName + "-" + DateTime.Now.ToFileTime() + ".txt";
                if (!Directory.Exists(PATH + "EditNodeES\\"))
                {
                    Directory.CreateDirectory(PATH + "EditNodeES\\");
                }
                File.WriteAllText(PATH + "EditNodeES\\" + filename, sw.ToString(), System.Text.Encoding.UTF8);
            }

        }

        /// <summary>
        /// 添加节点
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        public bool AddNode(NodeCategoryModel n, LoginAccount User)
        {
            StringWriter sw = new StringWriter();


            string FuncName = "AddNode";
            sw.WriteLine("品牌ID:" + User.BrandId);
            try
            {
                // Same brand split as UpdateNode: these two brand IDs also insert into
                // NodeCategoryExt.
                if (User.BrandId == "ADO001" || User.BrandId == "ECI001"  )
                {
                    // No column list is given, so values bind by position and must follow
                    // NodeCategory's column order; the ID comes from the model, not from the
                    // database.
                    string strNodeCategory = string.Format(@"
                    insert into NodeCategory
                    values(@ID,@CateName,@EnCateName,@RootID,@ParentID,@ProcessPage,@ProcessPage_MVC,@OrderID,@CateDescription,@Note1)");
                    SqlParameter[] nodeParameters =
                        {
                            NodeParameter("@ID", n.ID), NodeParameter("@CateName", n.CateName), NodeParameter("@EnCateName", n.EnCateName),
                            NodeParameter("@RootID", n.RootID), NodeParameter("@ParentID", n.ParentID), NodeParameter("@ProcessPage", n.ProcessPage),
                            NodeParameter("@ProcessPage_MVC", n.ProcessPage_MVC), NodeParameter("@OrderID", n.OrderID), NodeParameter("@CateDescription", n.CateDescription),
                            NodeParameter("@Note1", n.Note1)
                        };
                    sw.WriteLine("执行sql语句:" + strNodeCategory);
                    int NodeCategoryOK = this.ExecuteNonQuery(strNodeCategory, nodeParameters);

                    // Also positional; @CateName appears twice, so the fourth column receives the
                    // same value as the second.
                    string strNodeCategoryExt = string.Format(@"insert into NodeCategoryExt values(@ID,@CateName,@EnCateName,@CateName,@RootID,@ParentID,@ProcessPage_MVC,@OrderID,@CateDescription)");
                    // @CateName is declared once; the statement may refer to the same parameter
                    // twice.
                    SqlParameter[] extParameters =
                        {
                            NodeParameter("@ID", n.ID), NodeParameter("@CateName", n.CateName), NodeParameter("@EnCateName", n.EnCateName),
                            NodeParameter("@RootID", n.RootID), NodeParameter("@ParentID", n.ParentID), NodeParameter("@ProcessPage_MVC", n.ProcessPage_MVC),
                            NodeParameter("@OrderID", n.OrderID), NodeParameter("@CateDescription", n.CateDescription)
                        };
                    sw.WriteLine("执行sql语句:" + strNodeCategoryExt);
                    int NodeCategoryExtOK = this.ExecuteNonQuery(strNodeCategoryExt, extParameters);

                    // Both inserts must report rows; if the Ext insert fails the NodeCategory row
                    // stays inserted.
                    if (NodeCategoryOK > 0 && NodeCategoryExtOK > 0)
                    {
                        sw.WriteLine("新增成功.");
                        sw.WriteLine("操作人:" + User.Username);
                        sw.WriteLine("操作时间:" + DateTime.Now);
                        return true;
                    }
                    else
                    {
                        sw.WriteLine("新增失败.");
                        sw.WriteLine("操作人:" + User.Username);
                        sw.WriteLine("操作时间:" + DateTime.Now);
                        return false;
                    }
                }
                else
                {
                    string sql = string.Format(@"
                    insert into NodeCategory
                    values(@ID,@CateName,@EnCateName,@RootID,@ParentID,@ProcessPage,@ProcessPage_MVC,@OrderID,@CateDescription,@Note1)");
                    SqlParameter[] nodeParameters =
                        {
                            NodeParameter("@ID", n.ID), NodeParameter("@CateName", n.CateName), NodeParameter("@EnCateName", n.EnCateName),
                            NodeParameter("@RootID", n.RootID), NodeParameter("@ParentID", n.ParentID), NodeParameter("@ProcessPage", n.ProcessPage),
                            NodeParameter("@ProcessPage_MVC", n.ProcessPage_MVC), NodeParameter("@OrderID", n.OrderID), NodeParameter("@CateDescription", n.CateDescription),
                            NodeParameter("@Note1", n.Note1)
                        };
                    sw.WriteLine("执行sql语句:" + sql);
                    // Other brands insert the NodeCategory row only.
                    int result = this.ExecuteNonQuery(sql, nodeParameters);
                    if (result > 0)
                    {
                        sw.WriteLine("新增成功.");
                        sw.WriteLine("操作人:" + User.Username);
                        sw.WriteLine("操作时间:" + DateTime.Now);
                        return true;
                    }
                    else
                    {
                        sw.WriteLine("新增失败.");
                        sw.WriteLine("操作人:" + User.Username);
                        sw.WriteLine("操作时间:" + DateTime.Now);
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                sw.WriteLine("新增失败.");
                sw.WriteLine("操作人:" + User.Username);
                sw.WriteLine("操作时间:" + DateTime.Now);
                sw.WriteLine(ex.Message);
                sw.WriteLine(ex.StackTrace);
                return false;
            }
            finally
            {
                // Log file goes to the AddNode subfolder with the same brand-operation-ticks
                // naming.
                string filename = User.BrandId + "-" + FuncName + "-" + DateTime.Now.ToFileTime() + ".txt";
                if (!Directory.Exists(PATH + "AddNode\\"))
                {
                    Directory.CreateDirectory(PATH + "AddNode\\");
                }
                File.WriteAllText(PATH + "AddNode\\" + filename, sw.ToString(), System.Text.Encoding.UTF8);
            }
        }


        /// <summary>
        /// Evaluated once, when the class is initialized: the configured log path plus that day's
        /// yyyy-MM-dd folder and NodeSetting, so a process running past midnight keeps writing
        /// under the first date.
        /// </summary>
        private static String PATH = OOSCommon.ConfigAndVarsAgent.LogPath + DateTime.Now.ToString("yyyy-MM-dd") + "\\NodeSetting\\";


        /// <summary>
        /// Deletes a node by ID, with the same brand split, logging and log-file output as AddNode
        /// and UpdateNode.
        /// </summary>
        public bool deleteBLL(int ID, LoginAccount User)
        {
            StringWriter sw = new StringWriter();

            string FuncName = "DeleteNode";
            sw.WriteLine("品牌ID:" + User.BrandId);
            try
            {
                if (User.BrandId == "ADO001" || User.BrandId == "ECI001" )
                {
                    string strNodeCategory = string.Format(@"delete from NodeCategory where ID=@ID");
                    List< SqlParameter> sl = new List<SqlParameter>();
                    sl.Add(new SqlParameter(){ParameterName="@ID",Value= ID });
                    // The logged line is the SQL text with the ID appended directly, e.g. ID 42
                    // gives "...where ID=@ID42".
                    sw.WriteLine("执行sql语句:"+ strNodeCategory + ID);
                    int NodeCategoryOK = this.ExecuteNonQuery(strNodeCategory ,sl.ToArray());

                    string strNodeCategoryExt = string.Format(@"delete from NodeCategoryExt where ID=@ID");
                    List<SqlParameter> sl2 = new List<SqlParameter>();
                    sl2.Add(new SqlParameter() { ParameterName = "@ID", Value = ID });
                    sw.WriteLine("执行sql语句:" + strNodeCategoryExt + ID);
                    // The Ext delete runs even if NodeCategory had no row with that ID.
                    int NodeCategoryExtOK = this.ExecuteNonQuery(strNodeCategoryExt, sl2.ToArray());

                    // Both deletes must remove at least one row for true; they are not undone
                    // together on failure.
                    if (NodeCategoryOK > 0&& NodeCategoryExtOK>0)
                    {
                        sw.WriteLine("删除成功.");
                        sw.WriteLine("操作人:" + User.Username);
                        sw.WriteLine("操作时间:" + DateTime.Now);
                        return true;
                    }
                    else
                    {
                        sw.WriteLine("删除失败.");
                        sw.WriteLine("操作人:" + User.Username);
                        sw.WriteLine("操作时间:" + DateTime.Now);
                        return false;
                    }
                }
                else
                {
                    string strNodeCategory = string.Format(@"delete from NodeCategory where ID=@ID");
                    List<SqlParameter> sl = new List<SqlParameter>();
                    sl.Add(new SqlParameter() { ParameterName = "@ID", Value = ID });
                    // For other brands the logged SQL carries no ID value.
                    sw.WriteLine("执行sql语句:" + strNodeCategory );
                    int result = this.ExecuteNonQuery(strNodeCategory,sl.ToArray());

                    if (result > 0)
                    {
                        sw.WriteLine("删除成功.");
                        sw.WriteLine("操作人:" + User.Username);
                        sw.WriteLine("操作时间:" + DateTime.Now);
                        return true;
                    }
                    else
                    {
                        sw.WriteLine("删除失败.");
                        sw.WriteLine("操作人:" + User.Username);
                        sw.WriteLine("操作时间:" + DateTime.Now);
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                sw.WriteLine("删除失败.");
                sw.WriteLine("操作人:" + User.Username);
                sw.WriteLine("操作时间:" + DateTime.Now);
                sw.WriteLine(ex.Message);
                sw.WriteLine(ex.StackTrace);
                return false;
            }
            finally
            {
                string filename = User.BrandId + "-" + FuncName + "-" + DateTime.Now.ToFileTime() + ".txt";
                if (!Directory.Exists(PATH + "DeleteNode\\"))
                {
                    Directory.CreateDirectory(PATH + "DeleteNode\\");
                }
                File.WriteAllText(PATH + "DeleteNode\\" + filename, sw.ToString(), System.Text.Encoding.UTF8);
            }
        }
        /// <summary>
        /// 在线用户查询
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="PageSize"></param>
        /// <param name="username"></param>
        /// <returns></returns>
        public DataTable GetTbl_CurrentUser(int pageIndex,int PageSize,string username)
        {
            // ROW_NUMBER over ID numbers the filtered rows from 1, and the outer filter keeps one
            // 1-based page: pageIndex 2 with PageSize 10 gives rows 11 through 20, and pageIndex 0
            // selects nothing.
            string strSql = string.Format(
            @"select * from 
(
select ROW_NUMBER() OVER (order by ID) as Number,* from Tbl_CurrentUser where UserName like @OOS_username
) temp
where Number between @PageIndex*@PageSize-(@PageSize-1) and @PageIndex*@PageSize");
            List<SqlParameter> parameters = new List<SqlParameter>();

            parameters.Add(
                   new SqlParameter() { ParameterName = "@PageIndex", Value = pageIndex });
            parameters.Add(
                new SqlParameter() { ParameterName = "@OOS_username", Value = "%" + username + "%" });
            parameters.Add(
                new SqlParameter() { ParameterName = "@PageSize", Value = PageSize });

            // Rows carry the extra Number column ahead of every Tbl_CurrentUser column.
            DataTable _DataTable = GetDBDataBySQL(strSql, parameters.ToArray());
            return _DataTable;
        }
        /// <summary>
        /// 在线用户查询Count
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public int GetTbl_CurrentUserCount(string username)
        {
            // Uses the same filter as GetTbl_CurrentUser, so this is the total row count behind
            // its pages.
            string strSql = string.Format(@"select Count(*) from Tbl_CurrentUser where UserName like @OOS_username");
            List<SqlParameter> parameters = new List<SqlParameter>();
            parameters.Add(
                new SqlParameter() { ParameterName = "@OOS_username", Value = "%" + username + "%" });
            var result = GetOne(strSql, parameters);
            // Convert.ToInt32 turns the scalar into an int; a null result becomes 0.
            return Convert.ToInt32(result);
        }

        /// <summary>
        /// 获取登陆日志
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        public DataTable Tbl_UserLoginLogByID(string UserID,int PageIndex,int PageSize)
        {
            // Same 1-based paging as GetTbl_CurrentUser, but filtered by exact UserID and numbered
            // by log ID.
            string strSql = string.Format(
                @"select * from 
(
select ROW_NUMBER() OVER (order by ID) as Number,* from Tbl_UserLoginLog where UserID=@UserID
) temp
where Number between @PageIndex*@PageSize-(@PageSize-1) and @PageIndex*@PageSize");

            List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(
                    new SqlParameter() { ParameterName="@UserID", Value=UserID}
                    ); 
                parameters.Add(
                    new SqlParameter() { ParameterName = "@PageIndex", Value = PageIndex }
                    );
                parameters.Add(
                    new SqlParameter() { ParameterName = "@PageSize", Value = PageSize }
                    );

            return GetDBDataBySQL(strSql, parameters.ToArray());
        }

        /// <summary>
        ///  获取指定用户的登陆次数
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        public int Tbl_UserLoginLogByIDCount(string UserID )
        {
            string strSql = string.Format(@"select Count(*) from Tbl_UserLoginLog where UserID=@UserID");
            List<SqlParameter> parameters = new List<SqlParameter>();
            parameters.Add(
                new SqlParameter("@UserID", UserID)
                );


            // Counts the same rows that Tbl_UserLoginLogByID pages through.
            var count = GetOne(strSql,parameters);

            return Convert.ToInt32(count);
        }


        /// <summary>
        /// 获取当前所有在线用户数量，（切换页面不需要找服务器算）
        /// </summary>
        /// <returns></returns>
        public int GetCurrentUserCount()
        {
            string strSql = string.Format(@"select Count(*) from Tbl_CurrentUser");
            // The statement has no parameters, so null is passed for them.
            var count = GetOne(strSql, null);

            return Convert.ToInt32(count);
        }


        /// <summary>
        /// 移除指定ID用户的在线状态
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        public int RemoveOnlinenumBLL(string UserID)
        {
            string strSql = string.Format(
              @"delete from Tbl_CurrentUser where UserID=@UserID");
            List<SqlParameter> parameters = new List<SqlParameter>();
            parameters.Add(
                new SqlParameter("@UserID", UserID)
                );


            // Removes every row for the UserID and returns the count removed; 0 means the user had
            // no row.
            return ExecuteNonQuery(strSql, parameters.ToArray());
        }
        #endregion




    }


}
