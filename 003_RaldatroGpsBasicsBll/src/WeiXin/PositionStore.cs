/*
 * Implements IPositionStore over the UserPosition repository, keyed by an app id string. Get turns
 * a stored row into a Position, and Set upserts one and commits at once.
 */
using Raldatro.LocationService.Infrastructure;
using Raldatro.OpenApi.WeiXin;
using Raldatro.OpenApi.WeiXin.Data;

namespace Raldatro.GpsBasicsBll.WeiXin
{
    public class PositionStore:IPositionStore
    {
        public Position Get(string key)
        {
                var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>(); 
                var repository = repositoryFactory.CreateUserPosition();
                var data = repository.Load(key);
                if (data == null)
                {
                    // A missing key gives a Position with default coordinates rather than null, so
                    // the result alone cannot tell absence from a zero position.
                    return new Position();
                }
                else
                {
                    return new Position
                    { Latitude = data.Latitude, Longitude = data.Longitude, Precision = data.Precision };
                }
        }

        public void Set(string key,Position value)
        {
                var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>(); 
                var repository = repositoryFactory.CreateUserPosition();
                var model = new GpsModel.WeiXin.UserPosition
                {
                    AppId = key,
                    Latitude = value.Latitude,
                    Longitude = value.Longitude,
                    Precision = value.Precision,
                };
                // The load only checks whether the row exists. Update receives the newly built
                // model, not the loaded entity, so the upsert just chooses between Update and
                // Insert.
                var data = repository.Load(model.AppId);
                if (data != null)
                {
                    repository.Update(model);
                }
                else
                {
                    repository.Insert(model);
                }
                repositoryFactory.GetUnitOfWork().Commit();
        }
    }
}
