/*
 * Runs the admin-site flow once from a console. The three UserAllowedLogin calls pass the same
 * user id, IP and session id and differ only in the action. The online-user count is printed
 * before and after the logout.
 */
using System;
using System.Data;
using Maxim.Model;
using Maxim.Model.BaseModel;
using OOSDB;
using OOSMVCDB;

// What the admin site does with the library: sign in, check the sign-in, add a menu node and list
// the nodes, list the online users, and sign out.
class Program
{
    static void Main()
    {
        string userId = Guid.NewGuid().ToString();
        Console.WriteLine("Login: " + State(CheckLoginUser.UserAllowedLogin(userId, "demo", "OOSAdmin", "Home", CheckLoginUser.Action_Login, "127.0.0.1", "session-1", "Demo User")));
        Console.WriteLine("CheckAuth: " + State(CheckLoginUser.UserAllowedLogin(userId, "demo", "OOSAdmin", "Home", CheckLoginUser.Action_CheckAuth, "127.0.0.1", "session-1", "Demo User")));

        var bll = new OOSMVCDBLL();
        var node = new NodeCategoryModel { ID = 100, CateName = "订单", EnCateName = "Orders", RootID = 100, ParentID = 0, ProcessPage_MVC = "/Order/Index", OrderID = 1, CateDescription = "OnlineOrder" };
        // With BrandId ADO001, AddNode also writes the extension table. NodeTests shows that a
        // second AddNode with the same ID returns False, so running this again against the same
        // database prints False here.
        Console.WriteLine("AddNode: " + bll.AddNode(node, new LoginAccount { BrandId = "ADO001", Username = "demo" }));
        foreach (NodeCategory n in NodeCategoryClass.GetCategoryInfoALLByOrder())
            Console.WriteLine("  node " + n.ID + " " + n.CateName + " " + n.ProcessPage_MVC);

        Console.WriteLine("Online users: " + bll.GetCurrentUserCount());
        foreach (DataRow row in bll.GetTbl_CurrentUser(1, 10, "").Rows)
            Console.WriteLine("  " + row["UserName"] + " " + row["IP"] + " " + row["APName"]);

        Console.WriteLine("Logout: " + State(CheckLoginUser.UserAllowedLogin(userId, "demo", "OOSAdmin", "Home", CheckLoginUser.Action_Logout, "127.0.0.1", "session-1", "Demo User")));
        Console.WriteLine("Online users: " + bll.GetCurrentUserCount());
    }

    static string State(int state)
    {
        // An int with no matching AuthState member prints as the bare number, because
        // Enum.ToString falls back to the numeric value.
        return ((SysStatus.AuthState)state).ToString();
    }
}
