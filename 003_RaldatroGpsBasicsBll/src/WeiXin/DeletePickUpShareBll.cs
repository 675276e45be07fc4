/*
 * Removes a pick-up share by its Guid and reports success when the commit's count is above zero.
 */
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;
using Raldatro.GpsModel.WeiXin;

namespace Raldatro.GpsBasicsBll.WeiXin
{
    public class DeletePickUpShareBll
    {
        /// <summary>
        /// 停止接送人分享
        /// </summary>
        /// <param name="shareId"></param>
        /// <returns></returns>
        public bool DeletePickUpShare(Guid shareId)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreatePickSomebodyUpShare();
            // An Id with no matching row skips the delete, and the method still commits and
            // returns a result based on that commit's count.
            var datas = repository.Query().FirstOrDefault(c => c.Id == shareId);
            if (datas != null)
            {
                repository.Delete(datas);
            }
            if (factory.GetUnitOfWork().Commit() > 0)
                return true;
            return false;
        }
    }
}
