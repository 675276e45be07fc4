/*
 * Deletes a WeiXin token record by its string key and succeeds when the commit affects at least
 * one row.
 */
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel.WeiXin;

namespace Raldatro.GpsBasicsBll.WeiXin
{
    public class DeleteWeiXinTokenInfoBll
    {
        /// <summary>
        /// 删除AccessToken
        /// </summary>
        /// <param name="id">WeiXinTokenInfo 主键</param>
        /// <returns></returns>
        public bool DeleteWeiXinTokenInfo(string id)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateWeiXinTokenInfo();
            // A record that is not found is skipped without error, and the return value then
            // depends only on what the commit reports.
            var bll = repository.Load(id);
            if (bll != null)
            {
                repository.Delete(bll);
            }
            if (factory.GetUnitOfWork().Commit() > 0)
                return true;
            return false;
        }
    }
}
