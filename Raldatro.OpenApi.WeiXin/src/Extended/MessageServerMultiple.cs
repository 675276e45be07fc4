using System;
using System.Reflection;

namespace Raldatro.OpenApi.WeiXin.Extended
{
    /// <summary>
    /// 多公众号消息服务：各公众号共用的存储，由派生类在静态构造中设置
    /// </summary>
    public class MessageServerMultiple
    {
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static IAccessTokenStore AccessTokenStore { get; protected set; }
        public static IPositionStore PositionStore { get; protected set; }
        public static ITokenAppSecretStore TokenAppSecretStore { get; protected set; }
        public static ITicketStore TicketStore { get; protected set; }

        /// <summary>
        /// The assembly that holds the application's message handlers.
        /// </summary>
        public static Assembly HandlerAssembly { get; private set; }

        protected static void SetAssembly(Assembly assembly)
        {
            HandlerAssembly = assembly;
        }

        /// <summary>
        /// 微信时间戳：当前 UTC 时间距 1970-01-01 的秒数
        /// </summary>
        public int GetNowInt()
        {
            return (int)(DateTime.UtcNow - UnixEpoch).TotalSeconds;
        }
    }
}
