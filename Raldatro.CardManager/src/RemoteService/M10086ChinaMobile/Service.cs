namespace Raldatro.CardManager.RemoteService.M10086ChinaMobile
{
    /// <summary>
    /// 中国移动物联网卡平台
    /// </summary>
    public class Service : RemoteServiceBase
    {
        public Service(string server, int account, string password)
            : base(server, account.ToString(), password)
        {
        }
    }
}
