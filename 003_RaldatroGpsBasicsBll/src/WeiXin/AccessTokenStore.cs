/*
 * Stores access-token results under a string key. Get reads a stored AccessTokenInfo and copies it
 * into a new AccessTokenResult, and Set writes one back, choosing insert or update. Each call gets
 * its own repository factory through the service locator, and only Set commits the unit of work.
 */
using Raldatro.OpenApi.WeiXin;
using Raldatro.OpenApi.WeiXin.Data.Wechat;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel.WeiXin;
using Raldatro.Framework.Data;

namespace Raldatro.GpsBasicsBll.WeiXin
{
    public class AccessTokenStore:IAccessTokenStore
    {
        public AccessTokenResult Get(string key)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateAccessTokenInfo();

            

            var accessTokenInfo = repository.Load(key);

            // An unknown key yields null rather than an empty result.
            if (accessTokenInfo == null)
            {
                return null;
            }
            var dto = new AccessTokenResult();

            DataMapper mapper = new DataMapper(false);

            mapper.Copy(accessTokenInfo, dto);

            return dto;
        }

        public void Set(string key, AccessTokenResult value)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateAccessTokenInfo();
            // The key becomes AppId, so Get and Set must use the same key value for a value to
            // round-trip.
            AccessTokenInfo info1 = new AccessTokenInfo()
            {
                AppId = key,
                AccessTokenCreateTime = value.AccessTokenCreateTime,
                access_token = value.access_token,
                expires_in = value.expires_in
            };
            // Loading by AppId first decides between Update and Insert, so calling Set twice with
            // one key replaces the row instead of adding a second one.
            var info2 = repository.Load(info1.AppId);
            if (info2 != null)
            {
                repository.Update(info1);
            }
            else
            {

                repository.Insert(info1);
            }
            // The Update or Insert above is committed here through the factory's unit of work.
            factory.GetUnitOfWork().Commit();
        }
    }
}
