using Raldatro.GpsModel;
using Raldatro.GpsModel.MultiMedia;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RaldatroKit.Lib.StrLib;
using System.Drawing.Imaging;

namespace Raldatro.GpsBasicsBll.Multimedia
{
    /// <summary>
    /// 图片列表
    /// </summary>
    public class GpsPictureListBll
    {
        #region 从用户查询

        /// <summary>
        /// 获取图片列表
        /// </summary>
        /// <param name="userid">用户ID</param>
        /// <param name="minTime">最小时间</param>
        /// <param name="count">查询数量</param>
        /// <returns>数据时间降序</returns>
        public List<GpsPicList> GetList(Guid userid, DateTime minTime, int count)
        {
            // Loads the user only to read its macid. The query below keeps only pictures of that
            // one device.
            GpsUser u = new Raldatro.GpsBasicsBll.UserInfo.GpsUserBll().LoadById(userid);
            var f = ServiceLocator.Instance.GetService<IRepositoryFactory>();

            var q = f.CreateGpsPicList();
            // OrderByDescending runs before Take, so the rows returned are the newest "count" rows
            // below minTime, sorted newest first. Passing the oldest Addtime of one page as minTime
            // pages backwards.
            var list = q.Query().Where(o => o.Macid == u.macid && o.Addtime < minTime).OrderByDescending(o => o.Addtime).Take(count).ToList();
            return list;
        }
        #endregion 
        #region 从设备查询
        /// <summary>
        /// 获取图片列表
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="minTime">最小时间</param>
        /// <param name="count">查询数量</param>
        /// <returns>数据时间降序</returns>
        public List<GpsPicList> GetList(string macid, DateTime minTime, int count)
        {
            var f = ServiceLocator.Instance.GetService<IRepositoryFactory>();

            var q = f.CreateGpsPicList();
            // Same order-then-take sequence as the user overload: the result is the newest
            // "count" rows, sorted newest first.
            var list = q.Query().Where(o => o.Macid == macid && o.Addtime < minTime).OrderByDescending(o => o.Addtime).Take(count).ToList();
            return list;
        }
        #endregion

        /// <summary>
        /// 获取最新图片
        /// </summary>
        /// <param name="macid">Macid</param>
        /// <returns></returns>
        public GpsPicList GetMaxPic(string macid)
        {
            var f = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var q = f.CreateGpsPicList();

            // The query is built once and run twice: first to test for existence, then to fetch
            // the newest row.
            var list = q.Query().Where(row => row.Macid == macid);
            // Returns null for a device with no pictures, so the First call below never sees an
            // empty set.
            if (list.Take(1).Count() > 0)
            {
                return list.OrderByDescending(row => row.Addtime).Take(1).First();
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// 删除图片信息
        /// </summary>
        /// <returns></returns>
        public int Delete(Guid id)
        {
            var f = ServiceLocator.Instance.GetService<IRepositoryFactory>();

            var q = f.CreateGpsPicList();
            // Single throws when no row or more than one row has this id. The file is only touched
            // after the row is found.
            var data = q.Query().Where(row => row.Id == id).Single();
            var pFactory = ServiceLocator.Instance.GetService<IFileStoreFactory>();
            var store = pFactory.CreateFileStore<GpsPicList>();
            // The stored file is removed before the row delete is committed. If the commit fails,
            // the row stays but its file is gone.
            store.Delete(data.PicName);
            q.Delete(data);
            return f.GetUnitOfWork().Commit();
        }
    }
}
