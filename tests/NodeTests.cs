/*
 * Exercises the menu-node readers and OOSMVCDBLL's add, update, EsCateName update and delete for
 * two brands. Log files are counted before and after to show that each call writes one log whether
 * or not it succeeds.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Maxim.Model;
using Maxim.Model.BaseModel;
using OOSCommon;
using Xunit;

namespace OOSMVCDB.Tests
{
    /// <summary>Menu nodes: the readers' order and filter, and OOSMVCDBLL's writes and their logs.</summary>
    public class NodeTests
    {
        /// <summary>
        /// ADO001 writes to both the node table and the extension table, while any other brand
        /// writes to the node table alone. Both accounts share a user name, so only BrandId
        /// separates their log counts.
        /// </summary>
        static readonly LoginAccount Ado = new LoginAccount { BrandId = "ADO001", Username = "tester" };
        static readonly LoginAccount Other = new LoginAccount { BrandId = "XYZ001", Username = "tester" };

        static NodeCategoryModel Node(int id, int root, int parent, int order, string description)
        {
            return new NodeCategoryModel { ID = id, CateName = "n" + id, EnCateName = "e" + id, RootID = root, ParentID = parent, ProcessPage = "p", ProcessPage_MVC = "/m", OrderID = order, CateDescription = description };
        }

        static int Logs(LoginAccount user, string function)
        {
            // A log file is counted when its name contains "<BrandId>-<function>-"; with no log
            // folder the count is 0.
            string path = ConfigAndVarsAgent.LogPath;
            return Directory.Exists(path) ? Directory.GetFiles(path, "*" + user.BrandId + "-" + function + "-*").Length : 0;
        }

        static int AllLogs(LoginAccount user)
        {
            return Logs(user, "AddNode") + Logs(user, "EditNode") + Logs(user, "EditNodeES") + Logs(user, "DeleteNode");
        }

        static IEnumerable<int> Ids(IEnumerable<int> ids, int from)
        {
            // Keeps IDs in [from, from + 100), so nodes from other tests don't disturb the order
            // being checked.
            return ids.Where(id => id >= from && id < from + 100);
        }

        [Fact]
        public void ReadersSortByRootParentOrderAndFilterOnlineOrder()
        {
            var bll = new OOSMVCDBLL();
            bll.AddNode(Node(1001, 9002, 0, 1, "OnlineOrder"), Ado);
            bll.AddNode(Node(1002, 9001, 5, 1, "Other"), Ado);
            bll.AddNode(Node(1003, 9001, 5, 0, "OnlineOrder"), Ado);
            bll.AddNode(Node(1004, 9001, 1, 9, "OnlineOrder"), Ado);

            // Order is RootID, then ParentID, then OrderID: 1004 (9001, 1, 9), 1003 (9001, 5, 0),
            // 1002 (9001, 5, 1), then 1001 (root 9002). The online-order readers drop 1002, whose
            // description is Other.
            Assert.Equal(new[] { 1004, 1003, 1002, 1001 }, Ids(NodeCategoryClass.GetCategoryInfoALLByOrder().Select(n => n.ID), 1000));
            Assert.Equal(new[] { 1004, 1003, 1001 }, Ids(NodeCategoryClass.GetOnlineOrderCategoryInfoByOrder().Select(n => n.ID), 1000));
            Assert.Equal(new[] { 1004, 1003, 1001 }, Ids(NodeCategoryExtClass.GetOnlineOrderCategoryInfoByOrders().Select(n => n.ID), 1000));
        }

        [Fact]
        public void AdoBrandWritesBothTablesAndLogs()
        {
            var bll = new OOSMVCDBLL();
            int logs = AllLogs(Ado);
            var node = Node(2001, 9100, 0, 1, "OnlineOrder");
            Assert.True(bll.AddNode(node, Ado));
            // The new extension row takes CateName as its EsCateName until UpdateNodeES changes
            // it.
            Assert.Equal("n2001", NodeCategoryExtClass.GetOnlineOrderCategoryInfoByOrders().Single(n => n.ID == 2001).EsCateName);

            node.CateName = "renamed";
            // For ADO001, UpdateNode changes the name in both tables, as the reads below show.
            Assert.True(bll.UpdateNode(node, Ado));
            node.EsCateName = "es";
            Assert.True(bll.UpdateNodeES(node, Ado));
            NodeCategoryExt ext = NodeCategoryExtClass.GetOnlineOrderCategoryInfoByOrders().Single(n => n.ID == 2001);
            Assert.Equal("renamed", ext.CateName);
            Assert.Equal("es", ext.EsCateName);
            Assert.Equal("renamed", NodeCategoryClass.GetCategoryInfoALLByOrder().Single(n => n.ID == 2001).CateName);

            Assert.True(bll.deleteBLL(2001, Ado));
            Assert.DoesNotContain(NodeCategoryClass.GetCategoryInfoALLByOrder(), n => n.ID == 2001);
            Assert.DoesNotContain(NodeCategoryExtClass.GetOnlineOrderCategoryInfoByOrders(), n => n.ID == 2001);
            // Add, update, EsCateName update and delete each wrote one log.
            Assert.Equal(logs + 4, AllLogs(Ado));
        }

        [Fact]
        public void OtherBrandWritesNodeCategoryAlone()
        {
            var bll = new OOSMVCDBLL();
            int logs = AllLogs(Other);
            var node = Node(3001, 9200, 0, 1, "OnlineOrder");
            Assert.True(bll.AddNode(node, Other));
            Assert.DoesNotContain(NodeCategoryExtClass.GetOnlineOrderCategoryInfoByOrders(), n => n.ID == 3001);
            node.CateName = "renamed";
            Assert.True(bll.UpdateNode(node, Other));
            Assert.Equal("renamed", NodeCategoryClass.GetCategoryInfoALLByOrder().Single(n => n.ID == 3001).CateName);
            // UpdateNodeES fails for this brand, yet four logs still appear, so the failed call
            // logs as well.
            Assert.False(bll.UpdateNodeES(node, Other));
            Assert.True(bll.deleteBLL(3001, Other));
            Assert.DoesNotContain(NodeCategoryClass.GetCategoryInfoALLByOrder(), n => n.ID == 3001);
            Assert.Equal(logs + 4, AllLogs(Other));
        }

        [Fact]
        public void FailedWritesReturnFalseAndStillLog()
        {
            var bll = new OOSMVCDBLL();
            var node = Node(4001, 9300, 0, 1, "OnlineOrder");
            Assert.True(bll.AddNode(node, Ado));
            int logs = Logs(Ado, "AddNode");
            // A second add with the same ID fails but still writes an AddNode log.
            Assert.False(bll.AddNode(node, Ado));
            Assert.Equal(logs + 1, Logs(Ado, "AddNode"));
            // ID 4002 was never added, so update and delete both report false.
            Assert.False(bll.UpdateNode(Node(4002, 9300, 0, 1, ""), Ado));
            Assert.False(bll.deleteBLL(4002, Ado));
        }
    }
}
