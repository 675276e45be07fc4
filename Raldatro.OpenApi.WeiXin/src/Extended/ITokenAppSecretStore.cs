using Raldatro.OpenApi.WeiXin.Extended.Data;

namespace Raldatro.OpenApi.WeiXin.Extended
{
    /// <summary>
    /// 多公众号的密钥配置，按 AppId
    /// </summary>
    public interface ITokenAppSecretStore
    {
        TokenAppSecret Get(string appId);
    }
}
