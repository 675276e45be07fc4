/*
 * On first use of the type, the static constructor plugs this assembly's repository-backed token,
 * position, app-secret and ticket stores into the MessageServerMultiple base and registers the
 * executing assembly.
 */
using Raldatro.OpenApi.WeiXin.Extended;
using System.Reflection;

namespace Raldatro.GpsBasicsBll.WeiXin
{
    public class MessageServerMultiples : MessageServerMultiple
    {
        static MessageServerMultiples()
        {
            AccessTokenStore = new AccessTokenStore();
            PositionStore = new PositionStore();
            TokenAppSecretStore = new TokenAppSecretStore();
            TicketStore = new TicketStore();
            SetAssembly(Assembly.GetExecutingAssembly());
        }
    }
}
