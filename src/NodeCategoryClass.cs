/*
 * Reads NodeCategory rows through a LINQ to SQL data context and returns them ordered by RootID,
 * then ParentID, then OrderID, so nodes sharing a root and parent come out together in OrderID
 * sequence. Each method opens and disposes its own context, so there is no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Linq.SqlClient;
using System.Data.SqlClient;
using System.Linq.Expressions;
using OOSMVCDB;

namespace OOSMVCDB
{
	/// <summary>
	///	表	NodeCategory的LINQ数据访问类
	/// </summary>
	public class NodeCategoryClass
	{
        public static List<NodeCategory> GetCategoryInfoALLByOrder()
        {

            using (var db = new OOSMVCDBDataDataContext(OOSMVCDBConnString.ConnectionString))
            {
                var query = db.NodeCategory.OrderBy(c => c.RootID).ThenBy(c => c.ParentID).ThenBy(c => c.OrderID);
                // ToList runs the query before the using block disposes the context; returning the
                // unevaluated query would leave it bound to a disposed context.
                return query.ToList();
            }

        }


        /// <summary>
        /// 获取网络订购的列表信息
        /// </summary>
        /// <returns></returns>
        public static List<NodeCategory> GetOnlineOrderCategoryInfoByOrder()
        {

            using (var db = new OOSMVCDBDataDataContext(OOSMVCDBConnString.ConnectionString))
            {
                // Only rows whose CateDescription equals this exact literal are kept; the sort is
                // the same as the full list so both lists group nodes alike.
                var query = db.NodeCategory.Where(c => c.CateDescription.Equals("OnlineOrder"))
                    .OrderBy(c => c.RootID).ThenBy(c => c.ParentID).ThenBy(c => c.OrderID);

                return query.ToList();
            }
        }
    }
}
