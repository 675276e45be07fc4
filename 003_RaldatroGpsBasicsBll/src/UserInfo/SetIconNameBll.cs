/*
 * Overwrites the icon and full name on the user record matching macid. Returns true when the
 * commit changes at least one row.
 */
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using System.Linq;
using Raldatro.FastTransaction.DataDefinition;
using Raldatro.XMLSystem;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    /// <summary>
    ///  设置车辆头像和名称
    /// </summary>
    public class SetIconNameBll
    {
        /// <summary>
        /// 设置车辆头像和名称
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="objico"></param>
        /// <param name="userName"></param>
        /// <returns></returns>
        public bool SetIconName(string macid, string objico, string userName)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
               var gpsUserRepository = factory.CreateGpsUser();
            // The first user with this macid is the one updated, and both fields are written even
            // when the new values are empty.
            var user = gpsUserRepository.Query().FirstOrDefault(c => c.macid == macid);
            user.objico = objico;
            user.fullName = userName;
            gpsUserRepository.Update(user);
            return factory.GetUnitOfWork().Commit() > 0;
        }
          
    }
}
