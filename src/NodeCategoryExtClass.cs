/*
 * Returns the NodeCategoryExt rows whose CateDescription is "OnlineOrder", ordered by RootID, then
 * ParentID, then OrderID, using a DataContext that lives only for the one query.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace OOSMVCDB
{
    /// <summary>
    /// Node类型
    /// </summary>
    public class NodeCategoryExtClass
    {
        /// <summary>
        /// 获取在线订单类型信息
        /// </summary>
        /// <returns></returns>
        public static List<NodeCategoryExt> GetOnlineOrderCategoryInfoByOrders()
        {
            using (OOSMVCDBDataDataContext db_OOSMVCDB = new OOSMVCDBDataDataContext(OOSMVCDBConnString.ConnectionString))
            {
                var _result = from c in db_OOSMVCDB.NodeCategoryExt
                              where c.CateDescription.Equals("OnlineOrder")
                              orderby c.RootID, c.ParentID, c.OrderID
                              select c;

                // ToList runs the query while the context is still open; returning the query
                // unevaluated would fail once the using block disposes the context.
                return _result.ToList();
            }
        }
    }
}
