namespace OOSDB
{
    /// <summary>
    /// Sign-in states that CheckLoginUser.UserAllowedLogin returns as ints.
    /// </summary>
    public class SysStatus
    {
        public enum AuthState
        {
            可以登录 = 0,
            用户ID验证错误 = 1,
            授权异常 = 2,
            服务器错误 = 3,
            内部错误 = 4,
            IP发生变化 = 5,
            Session发生变化 = 6,
            错误状态 = 7
        }
    }
}
