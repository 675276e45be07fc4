/*
 * Loads WeiXinTokenInfo rows by key and never returns null for a non-empty key: a missing row is
 * replaced by a new entity holding only its Id.
 */
using System.Collections.Generic;
using System.Linq;
using Raldatro.Framework;
using Raldatro.Framework.Infrastructure;
using Raldatro.Framework.Log;
using Raldatro.GpsModel;
using Raldatro.GpsModel.WeiXin;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Repositories;
using Raldatro.GpsModel.DraveNex;

namespace Raldatro.GpsBasicsBll.WeiXin
{
    /// <summary>
    /// 微信平台票据信息操作类
    /// </summary>
   public class WeiXinTokenInfoBll
    {
        /// <summary>
        /// 加载实体，不存在时返回只含主键的新实体
        /// </summary>
        /// <param name="id">主键</param>
        /// <returns></returns>
        public WeiXinTokenInfo LoadOrDefault(string id)
        {
            // Null or empty id returns null, the one case with no entity.
            if (string.IsNullOrEmpty(id)) return null;
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            WeiXinTokenInfo data = repositoryFactory.CreateWeiXinTokenInfo().Load(id);
            if (data == null)
            {
                // The placeholder exists only in memory; it is not written to the repository here.
                data = new WeiXinTokenInfo();
                data.Id = id;
            }
            return data;
        }

        /// <summary>
        /// 加载多个实体，不存在的以只含主键的新实体代替
        /// </summary>
        /// <param name="ids">主键集合</param>
        /// <returns></returns>
        public List<WeiXinTokenInfo> LoadOrDefault(string[] ids)
        {
            // An empty array returns an empty list without touching the repository.
            if (ids.Length == 0) return new List<WeiXinTokenInfo>();
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var data = repositoryFactory.CreateWeiXinTokenInfo().Load(ids);
            // Relies on Load returning an array aligned with ids, so data[i] matches ids[i]; e.g.
            // ids [a, b] with only b stored gives [new entity with Id a, stored b].
            for (var i = 0; i < data.Length; i++)
            {
                if (data[i] == null)
                {
                    data[i] = new WeiXinTokenInfo { Id = ids[i] };
                }
            }
            return data.ToList();
        }

    }
}
