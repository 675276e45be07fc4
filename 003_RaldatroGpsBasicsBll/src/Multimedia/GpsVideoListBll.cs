using Raldatro.GpsModel.MultiMedia;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Raldatro.GpsBasicsBll.Multimedia
{
    /// <summary>
    /// 视频列表
    /// </summary>
    public class GpsVideoListBll
    {
        /// <summary>
        /// 获取视频列表
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="minTime">最小时间</param>
        /// <param name="count">查询数量</param>
        /// <returns>数据时间降序</returns>
        public List<GpsVideoList> GetList(string macid, DateTime minTime, int count)
        {
            var f = ServiceLocator.Instance.GetService<IRepositoryFactory>();

            var q = f.CreateGpsVideoList();
            // Rows below minTime are sorted newest first, then the first "count" of them are taken.
            var list = q.Query().Where(o => o.Macid == macid && o.Addtime < minTime).OrderByDescending(o => o.Addtime).Take(count).ToList();
            return list;
        }

        /// <summary>
        /// 删除视频列表
        /// </summary>
        /// <returns></returns>
        public int Delete(Guid id)
        {
            var f = ServiceLocator.Instance.GetService<IRepositoryFactory>();

            var q = f.CreateGpsVideoList();
            // Single throws if the id matches no row or several rows.
            var data = q.Query().Where(row => row.Id == id).Single();
            var pFactory = ServiceLocator.Instance.GetService<IFileStoreFactory>();
            var store = pFactory.CreateFileStore<GpsVideoList>();
            // The video file is deleted ahead of the row commit, so a failed commit leaves a row
            // whose file is gone.
            store.Delete(data.VideoName);
            q.Delete(data);
            return f.GetUnitOfWork().Commit();
        }
    }
}
