namespace Maxim.Model.BaseModel
{
    /// <summary>
    /// The signed-in account that makes a change: its brand and user name.
    /// </summary>
    public class LoginAccount
    {
        public string BrandId { get; set; }
        public string Username { get; set; }
    }
}
