/*
 * Decides whether a user may log in, log out or keep using an application. It works from the
 * current-user rows stored for the user id and from an audit table of login events.
 * UserAllowedLogin validates its inputs and reads the user's rows through Tbl_CurrentUserClass. It
 * then picks a branch from the action string and from the stored IP and session, updates or
 * deletes current-user rows, and inserts an audit row through SaveUserLoginLog. The result is a
 * SysStatus.AuthState member returned as an int, and the finally block tries to write each call's
 * trace to a text file under PATH, including calls that return early or throw.
 */
using System;
using System.Text;
using System.Data;
using System.IO;
using OOSDataCore;
using OOSDB;

namespace OOSMVCDB {
    public class CheckLoginUser {

        /// <summary>
        /// Actions are matched against the action argument with ordinal, case-sensitive string
        /// equality, so "login" or "Login " matches no branch and ends in the final else, which
        /// returns 授权异常.
        /// </summary>
        public readonly static string Action_Login = "Login";
        public readonly static string Action_Logout = "Logout";
        public readonly static string Action_CheckAuth = "CheckAuth";
        public readonly static string Action_SYSRelogin = "SYSRelogin";
        /// <summary>
        /// SYSRejectIP and SYSRejectSession are written as the action of audit rows when a stored
        /// IP or session differs from the caller's. A caller passing SYSRejectSession as the action
        /// skips input validation but still reaches the final else and gets 授权异常.
        /// </summary>
        public readonly static string Action_SYSReject_IP = "SYSRejectIP";
        public readonly static string Action_SYSReject_Session = "SYSRejectSession";

        /// <summary>
        /// Column names read from the DataTable that GetCurrentUserByUserId returns.
        /// </summary>
        public readonly static string DataField_ID = "ID";
        /// <summary>
        /// IP and SessionID hold the address and session saved for the user's current login.
        /// UserAllowedLogin compares them with the caller's values to choose between the IP-change
        /// branch, the session-change branch and plain success.
        /// </summary>
        public readonly static string DataField_IP = "IP";
        public readonly static string DataField_APName = "apname";
        public readonly static string DataField_FunctionName = "functionname"; //网页名称
        public readonly static string DataField_SessionID = "SessionID";
        public readonly static string DataField_UserFullName = "UserFullName";
        public readonly static string DataField_BussinessUnitName = "BussinessUnitName";
        public readonly static string DataField_Note1 = "Note1";

        /// <summary>
        /// Static initializer, so the date folder is fixed when the type is first initialized, not
        /// on each call: a process that starts the day before keeps writing into that day's folder
        /// after midnight.
        /// </summary>
        private static string PATH = "c:\\Log\\CheckLoginUser\\"
               + DateTime.Now.ToString("yyyy-MM-dd") + "\\"
               + "UserAllowedLogin\\";

        /// <summary>
        /// Every string argument except functionname must be non-empty, or 用户ID验证错误 is returned;
        /// functionname is only logged and stored. Whenever a row is saved, userid must also parse
        /// as a GUID, otherwise the FormatException is caught and 内部错误 is returned. Any exception
        /// inside the try becomes 内部错误, but one thrown while writing the trace file leaves the
        /// method instead.
        /// </summary>
        public static int UserAllowedLogin(
            string userid,
            string username,
            string apname,
            string functionname,
            string action,
            string ip,
            string sessionid,
            string userfullname)
        {

            // The name joins apname, "_", the action and the current file time, then ToLogFileName
            // replaces characters not allowed in file names. For example apname "A/B" with action
            // "Login" becomes "A_B_Login" plus the file-time digits and ".txt"; a null apname or
            // action adds nothing.
            string _FILE_Name = ToLogFileName(apname + "_" + action + DateTime.Now.ToFileTime() + ".txt");
            // The trace is kept in memory and written only in the finally block, so lines added
            // just before an early return still reach the file.
            StringWriter log = new StringWriter();

            // Brackets make empty or space-padded values visible in the trace, for example "
            // userid : []" for an empty id.
            log.WriteLine(" userid : [" + userid + "]");
            log.WriteLine(" username : [" + username + "]");
            log.WriteLine(" apname : [" + apname + "]");
            log.WriteLine(" functionname : [" + functionname + "]");
            log.WriteLine(" ip : [" + ip + "]");
            log.WriteLine(" sessionid : [" + sessionid + "]");
            log.WriteLine(" userfullname : [" + userfullname + "]");

            // Never reassigned, so every current-user row and audit row saved by this method gets
            // an empty business unit name.
            string _BussinessUnitName = "";

            try
            {

                //Check data
                log.WriteLine(" Check data");

                // Validation runs for every action except SYSRejectSession. A null action is not
                // equal to that constant, so it still enters the block and fails the action check
                // with 用户ID验证错误.
                if(action != CheckLoginUser.Action_SYSReject_Session)
                { 
                    if (string.IsNullOrEmpty(userid))
                        return SysStatus.AuthState.用户ID验证错误.GetHashCode();


                    if (string.IsNullOrEmpty(username))
                        return SysStatus.AuthState.用户ID验证错误.GetHashCode();


                    if (string.IsNullOrEmpty(sessionid))
                        return SysStatus.AuthState.用户ID验证错误.GetHashCode();


                    if (string.IsNullOrEmpty(ip))
                        return SysStatus.AuthState.用户ID验证错误.GetHashCode();


                    if (string.IsNullOrEmpty(action))
                        return SysStatus.AuthState.用户ID验证错误.GetHashCode();


                    if (string.IsNullOrEmpty(apname))
                        return SysStatus.AuthState.用户ID验证错误.GetHashCode();


                    if (string.IsNullOrEmpty(userfullname))
                        return SysStatus.AuthState.用户ID验证错误.GetHashCode();
                }

                //某用户请求登录(判断此用户是否已经登录,若已经登录则踢此用户下线,并记录ActLog;若未登录则登录,并记录ActLog)
                if (action == CheckLoginUser.Action_Login)
                {
                    log.WriteLine(" Action " + CheckLoginUser.Action_Login);

                    // Rows for the user id drive the Login branch: zero rows means a fresh login,
                    // more than one means duplicates, and exactly one is compared with the
                    // caller's IP and session.
                    System.Data.DataTable dt = Tbl_CurrentUserClass.GetCurrentUserByUserId(userid);
                    int _usercount = dt.Rows.Count;

                    log.WriteLine(" usercount " + _usercount);

                    // First login: the current-user row is saved before the audit row. A non-GUID
                    // userid therefore throws in SaveCurrentUser before either insert and the call
                    // returns 内部错误.
                    if (_usercount == 0)
                    {

                        log.WriteLine("该账号第一次登录，直接登录并返回 Logout 成功。" + DateTime.Now);

                        //保存当前登录用户信息
                        CheckLoginUser.SaveCurrentUser(userid, username, apname, functionname, action, ip, sessionid, userfullname, _BussinessUnitName, "");
                        //记录有效登录日志
                        CheckLoginUser.SaveUserLoginLog(userid, username, apname, functionname, action, ip, sessionid, userfullname, _BussinessUnitName, "");


                        return SysStatus.AuthState.可以登录.GetHashCode();
                    }
                    else if (_usercount > 1)
                    {
                        //删除重复记录
                        long _delID = long.Parse(dt.Rows[1][CheckLoginUser.DataField_ID].ToString());
                        // Only the row at index 1 is deleted on each call, and 服务器错误 is returned
                        // without logging the user in. With three rows, two calls each remove one
                        // row, and the third call sees one row and takes the single-row path.
                        Tbl_CurrentUserClass.Delete(_delID);

                        //返回错误
                        return SysStatus.AuthState.服务器错误.GetHashCode();
                    }

                    else if (_usercount == 1)
                    {
                        log.WriteLine();
                        log.WriteLine("该账号登录信息已经存在，删除 Tbl_CurrentUser 中此用户信息，并返回 Logout 成功。" + DateTime.Now);

                        // A stored IP or SessionID of DBNull ends the login with 内部错误 before any
                        // compare. This is the only place those columns are checked for DBNull.
                        if (Convert.IsDBNull(dt.Rows[0][CheckLoginUser.DataField_IP]) ||
                           Convert.IsDBNull(dt.Rows[0][CheckLoginUser.DataField_SessionID])
                            )
                        {
                            log.WriteLine(" DataField_IP  DataField_SessionID is null");

                            return SysStatus.AuthState.内部错误.GetHashCode();
                        }

                        string _old_ip = dt.Rows[0][CheckLoginUser.DataField_IP].ToString();
                        string _old_sessionid = dt.Rows[0][CheckLoginUser.DataField_SessionID].ToString();
                        log.WriteLine(" Double Login");
                        string _tmp_action = string.Empty;
                        string _tmp_functionName = string.Empty;
                        string _tmp_reIP = string.Empty;
                        string _tmp_note1 = string.Empty;

                        long _id = long.Parse(dt.Rows[0][CheckLoginUser.DataField_ID].ToString());

                        if (_old_ip != ip)
                        {
                            log.WriteLine(" Diff ip update " + ip);

                            _tmp_action = CheckLoginUser.Action_SYSReject_IP;
                            _tmp_functionName = dt.Rows[0][CheckLoginUser.DataField_FunctionName].ToString();
                            _tmp_reIP = dt.Rows[0][CheckLoginUser.DataField_IP].ToString();
                            _tmp_note1 = "New IP:" + ip + " SignIn";

                            //直接修改登录信息
                            Tbl_CurrentUserClass.updateIP(_id, ip, System.DateTime.Now);
                            // Both columns are updated so that the next request from this IP and
                            // session matches the row and reaches the plain-success path.
                            Tbl_CurrentUserClass.updateSession(_id, sessionid, System.DateTime.Now);

                            //记录重新登录日志
                            CheckLoginUser.SaveUserLoginLog(userid, username, apname, _tmp_functionName, _tmp_action, _tmp_reIP, sessionid, userfullname, _BussinessUnitName, _tmp_note1);
                            // Returned instead of 可以登录, even though the row already reflects the
                            // new login.
                            return SysStatus.AuthState.IP发生变化.GetHashCode();

                        }
                        //若已登录则禁止他处登录, 使客户端session失效
                        else if (_old_sessionid != sessionid)
                        {
                            //如果允许相同ip,不同sessionid下一个用户重新登录,则将更新登录日志
                            log.WriteLine(" Diff session update " + dt.Rows[0][CheckLoginUser.DataField_SessionID].ToString());

                            // Same IP, different session: only the session column is replaced with
                            // the caller's. The audit row keeps the note empty because _tmp_note1
                            // still holds string.Empty on this path.
                            _tmp_action = CheckLoginUser.Action_SYSReject_Session;
                            _tmp_functionName = dt.Rows[0][CheckLoginUser.DataField_FunctionName].ToString();
                            _tmp_reIP = dt.Rows[0][CheckLoginUser.DataField_IP].ToString();

                            Tbl_CurrentUserClass.updateSession(_id, sessionid, System.DateTime.Now);

                            //记录重新登录日志
                            CheckLoginUser.SaveUserLoginLog(userid, username, apname, _tmp_functionName, _tmp_action, _tmp_reIP, sessionid, userfullname, _BussinessUnitName, _tmp_note1);
                            // As with the IP branch, the caller gets a distinct code while the
                            // stored row now matches its session.
                            return SysStatus.AuthState.Session发生变化.GetHashCode();
                        }
                    }
                    else
                    {
                        return SysStatus.AuthState.服务器错误.GetHashCode();
                    }

                    //记录有效登录日志
                    CheckLoginUser.SaveUserLoginLog(userid, username, apname, functionname, action, ip, sessionid, userfullname, _BussinessUnitName, "");
                    // Reached only when the single row's IP and session both equal the caller's.
                    // The audit row records the original Login action, then the row's refresh time
                    // and apname are updated through UpdateCurrentUser.
                    CheckLoginUser.UpdateCurrentUser(dt.Rows[0][CheckLoginUser.DataField_ID].ToString(), apname);

                    return SysStatus.AuthState.可以登录.GetHashCode();
                }
                else if (action == CheckLoginUser.Action_Logout)
                {
                    log.WriteLine(CheckLoginUser.Action_Logout);
                    // Every current-user row for the user id is removed before the Logout audit
                    // row is written. A non-GUID userid therefore still deletes the rows, then
                    // throws in SaveUserLoginLog and returns 内部错误.
                    Tbl_CurrentUserClass.DeleteByUserID(userid);

                    //记录退出日志
                    string _tmp_action = CheckLoginUser.Action_Logout;
                    CheckLoginUser.SaveUserLoginLog(userid, username, apname, functionname, _tmp_action, ip, sessionid, userfullname, _BussinessUnitName, "");

                    // Logout reports the same code as a successful login, so the caller tells the
                    // two apart only by the action it sent.
                    return SysStatus.AuthState.可以登录.GetHashCode();
                }
                else if (action == CheckLoginUser.Action_CheckAuth)
                {
                    log.WriteLine(" Action " + CheckLoginUser.Action_CheckAuth);

                    // There is no row-count check here. With zero rows, Rows[0] throws and the
                    // catch returns 内部错误; with several rows only the first is compared.
                    System.Data.DataTable dt = Tbl_CurrentUserClass.GetCurrentUserByUserId(userid);

                    // There is no DBNull check on this path. DBNull.ToString() yields an empty
                    // string, and that never equals the validated non-empty ip, so a null stored
                    // IP always takes the IP-change branch.
                    string _old_ip = dt.Rows[0][CheckLoginUser.DataField_IP].ToString();
                    string _old_sessionid = dt.Rows[0][CheckLoginUser.DataField_SessionID].ToString();
                    string _tmp_action = string.Empty;
                    string _tmp_functionName = string.Empty;
                    string _tmp_reIP = string.Empty;
                    string _tmp_note1 = string.Empty;

                    long _id = long.Parse(dt.Rows[0][CheckLoginUser.DataField_ID].ToString());

                    //判断此用户登录登录ip与此时访问ip是否变化,ip发生变化时需要重新访问,并更新登录信息
                    if (_old_ip != ip)
                    {
                        // The row is moved to the caller's IP and session exactly as in the Login
                        // IP branch, but 错误状态 is returned. A repeat CheckAuth with the same IP and
                        // session then matches the row and gets 可以登录.
                        log.WriteLine(" Diff ip delete " + ip);

                        _tmp_action = CheckLoginUser.Action_SYSReject_IP;
                        _tmp_functionName = dt.Rows[0][CheckLoginUser.DataField_FunctionName].ToString();
                        _tmp_reIP = dt.Rows[0][CheckLoginUser.DataField_IP].ToString();
                        _tmp_note1 = "New IP:" + ip + " SignIn";

                        //直接修改登录信息
                        Tbl_CurrentUserClass.updateIP(_id, ip, System.DateTime.Now);
                        Tbl_CurrentUserClass.updateSession(_id, sessionid, System.DateTime.Now);

                        //记录重新登录日志
                        CheckLoginUser.SaveUserLoginLog(userid, username, apname, _tmp_functionName, _tmp_action, _tmp_reIP, sessionid, userfullname, _BussinessUnitName, _tmp_note1);
                        return SysStatus.AuthState.错误状态.GetHashCode();
                    }
                    //若已登录则禁止他处登录, 使客户端session失效
                    else if (_old_sessionid != sessionid)
                    {
                        log.WriteLine(" Diff session delete " + dt.Rows[0][CheckLoginUser.DataField_SessionID].ToString());

                        _tmp_action = CheckLoginUser.Action_SYSReject_Session;
                        _tmp_functionName = dt.Rows[0][CheckLoginUser.DataField_FunctionName].ToString();
                        _tmp_reIP = dt.Rows[0][CheckLoginUser.DataField_IP].ToString();

                        // The row's old session id is written back rather than the caller's, so
                        // the first session stays current and this caller keeps receiving 错误状态
                        // until it logs in again.
                        Tbl_CurrentUserClass.updateSession(_id, _old_sessionid, System.DateTime.Now);

                        //记录重新登录日志
                        CheckLoginUser.SaveUserLoginLog(userid, username, apname, _tmp_functionName, _tmp_action, _tmp_reIP, sessionid, userfullname, _BussinessUnitName, _tmp_note1);
                        // The audit row records the caller's rejected session id, while the
                        // current-user row keeps the old one.
                        return SysStatus.AuthState.错误状态.GetHashCode();

                    }

                    // The stored IP and session both match the caller's; nothing is written on
                    // this path.
                    return SysStatus.AuthState.可以登录.GetHashCode();
                }
                else
                    return SysStatus.AuthState.授权异常.GetHashCode();

            }
            catch (Exception ex)
            {
                // The message and stack trace go only to the trace file; the caller sees just the
                // 内部错误 code.
                log.WriteLine("Exception MSG : " + ex.Message);
                log.WriteLine(ex.StackTrace);
                return SysStatus.AuthState.内部错误.GetHashCode();
            }
            finally
            {
                // Runs after every return inside the try, including validation failures. If
                // creating the folder or writing the file throws, that exception replaces the code
                // being returned.
                if (!Directory.Exists(PATH)) Directory.CreateDirectory(PATH);
                // WriteAllText overwrites an existing file of the same name rather than appending.
                File.WriteAllText(PATH + _FILE_Name, log.ToString(), Encoding.UTF8);
            }

        }


        /// <summary>
        /// Builds a new current-user row stamped with the current time and passes it to
        /// Tbl_CurrentUserClass.Save, returning that call's result. UserAllowedLogin ignores the
        /// result.
        /// </summary>
        private static long SaveCurrentUser(
           string userid,
           string username,
           string apname,
           string functionname,
           string action,
           string ip,
           string sessionid,
           string userfullname,
           string bussinessunitname,
           string note1
           )
        {


            // new Guid(userid) throws FormatException for text such as "123", before anything is
            // saved.
            Tbl_CurrentUser cur = new Tbl_CurrentUser();
            cur.UserID = new Guid(userid);//获取登录账户的id，不应直接赋值为Guid.
            cur.UserName = username;//账户名
            cur.APName = apname; //项目名称
            cur.FunctionName = functionname; //功能名称
            cur.Action = action; //动作类型
            cur.IP = ip; //IP
            cur.SessionID = sessionid;//SessionID
            cur.UserFullName = userfullname;//账户名的完整名称
            cur.BussinessUnitName = bussinessunitname;//账户属性
            cur.Note1 = note1;//备注
            // LoginTime and RefreshTime come from two separate reads of DateTime.Now, so they can
            // differ by a few ticks.
            cur.LoginTime = DateTime.Now;//登录时间,当前时间
            cur.RefreshTime = DateTime.Now;//刷新时间，当前时间

            return Tbl_CurrentUserClass.Save(cur);
        }

        /// <summary>
        /// Writes one audit row per call with the current time. It opens its own DataContext, so
        /// this insert is committed by its own SubmitChanges, apart from the Tbl_CurrentUserClass
        /// calls made around it.
        /// </summary>
        private static void SaveUserLoginLog(
            string userid,
            string username,
            string apname,
            string functionname,
            string action,
            string ip,
            string sessionid,
            string userfullname,
            string bussinessunitname,
            string note1
            )
        {

            Tbl_UserLoginLog ull = new Tbl_UserLoginLog();
            ull.Action = action;
            ull.APName = apname;
            ull.FunctionName = functionname;
            ull.IP = ip;
            ull.Time = System.DateTime.Now;
            // Parsed here as well, so a non-GUID userid throws before the context is opened.
            ull.UserID = new Guid(userid);
            ull.UserName = username;
            ull.SessionID = sessionid;
            ull.UserFullName = userfullname;
            ull.BussinessUnitName = bussinessunitname;
            ull.Note1 = note1;

            using (OOSMVCDBDataDataContext db_OOSMVCDB = new OOSMVCDBDataDataContext(OOSMVCDBConnString.ConnectionString))
            {
                db_OOSMVCDB.Tbl_UserLoginLog.InsertOnSubmit(ull);
                // SubmitChanges sends the insert immediately, and the identity ID generated by the
                // database is copied back into ull.
                db_OOSMVCDB.SubmitChanges();
            }
        }

        /// <summary>
        /// Reloads the current-user row by its numeric ID, which is passed as text from the
        /// DataTable, then stamps RefreshTime and overwrites APName before saving.
        /// </summary>
        private static void UpdateCurrentUser(
            String ID,
            string apname)
        {

            // long.Parse throws for text that is not a whole number; in UserAllowedLogin that
            // exception becomes 内部错误.
            Tbl_CurrentUser cur = Tbl_CurrentUserClass.GetUserByID(long.Parse(ID));
            cur.RefreshTime = System.DateTime.Now;
            cur.APName = apname;//项目名称

            Tbl_CurrentUserClass.UpdateCurrentUserData(cur);

        }

        /// <summary>
        /// Replaces each character from Path.GetInvalidFileNameChars with '_', so "a:b" becomes
        /// "a_b"; valid names come back unchanged.
        /// </summary>
        private static string ToLogFileName(string name)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
                name = name.Replace(c, '_');
            return name;
        }
    }
}
