using Raldatro.OpenApi.WeiXin.Data;
using Raldatro.OpenApi.WeiXin.Data.Wechat;

namespace Raldatro.OpenApi.WeiXin
{
    /// <summary>
    /// 公众号 access_token 存储，按 AppId
    /// </summary>
    public interface IAccessTokenStore
    {
        AccessTokenResult Get(string key);
        void Set(string key, AccessTokenResult value);
    }

    /// <summary>
    /// 网页 JS-SDK ticket 存储，按 AppId
    /// </summary>
    public interface ITicketStore
    {
        TicketResult Get(string key);
        void Set(string key, TicketResult value);
    }

    /// <summary>
    /// 用户上报的地理位置存储
    /// </summary>
    public interface IPositionStore
    {
        Position Get(string key);
        void Set(string key, Position value);
    }
}
