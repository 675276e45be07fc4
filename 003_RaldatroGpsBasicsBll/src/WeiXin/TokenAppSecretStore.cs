/*
 * Supplies the app secret, key, token, merchant id and user id for an app id from the WeiXin token
 * table; any failure is logged and returned as null, the same as a missing app.
 */
using Raldatro.GpsModel.WeiXin;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;
using Raldatro.OpenApi.WeiXin.Extended.Data;
using Raldatro.OpenApi.WeiXin.Extended;
using Raldatro.Framework.Log;

namespace Raldatro.GpsBasicsBll.WeiXin
{
    public class TokenAppSecretStore : ITokenAppSecretStore
    {
        public TokenAppSecret Get(string appId)
        {
            try
            {
                var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var repository = repositoryFactory.CreateWeiXinTokenInfo();
                // SingleOrDefault throws when more than one row has this Id, and the catch turns
                // that into null.
                var data = repository.Query().SingleOrDefault(row => row.Id == appId);
                if (data == null) return null;
                // UserId uses the "n" format, 32 hex digits without hyphens, or an empty string
                // when no user is linked.
                return new TokenAppSecret
                {
                    AppSecret = data.AppSecret,
                    Key = data.Key,
                    Token = data.Token,
                    UserId = data.UserId.HasValue?data.UserId.Value.ToString("n"):"",
                    mch_id = data.Mch_id,
                };
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                return null;
            }
            
        }
    }
}
