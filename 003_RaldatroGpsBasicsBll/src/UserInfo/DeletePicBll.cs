/*
 * Deletes one picture-list record by its Guid, using a repository from the service locator's
 * factory. It then commits the factory's unit of work and returns the commit's count.
 */
using Raldatro.GpsModel.MultiMedia;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Log;
using System;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    /// <summary>
    /// 删除头像名称
    /// </summary>
    public class DeletePicBll
    {
        /// <summary>
        /// 删除头像名称
        /// </summary>
        /// <param name="id">id</param>
        /// <returns></returns> 
        public int DeletePic(Guid id)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsPicListRepository = factory.CreateGpsPicList();
            var picListOld = gpsPicListRepository.Load(id);
            try
            {
                gpsPicListRepository.Delete(picListOld);
            }
            catch(Exception e)
            {
                // A failed delete is only logged, and the method still goes on to commit and
                // return the count.
                Logger.Error(e.ToString(), null);
            }

            return factory.GetUnitOfWork().Commit();
        }
    }
}
