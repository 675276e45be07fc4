/*
 * Returns a page of up to ten GpsPicList pictures for one user's device. GetImgList finds the
 * user's macid, picks a time window, which is the last 30 days unless from is given, bumps the
 * page number and calls GetPicListJSON. That method queries newest first and returns an anonymous
 * object with total, suc and rows.
 */
using Raldatro.FastTransaction.Data;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class GetImgListBll
    {
        public object GetImgList(int currentPage, Guid userid, string from, string to, int timeZone)
        {
            GpsUserBll gpsUserBll = new GpsUserBll();
            var user = gpsUserBll.LoadById(userid);
            var stime = DateTime.UtcNow.AddDays(-30);
            var ttime = DateTime.UtcNow;
            // Only from is tested; when it is set, to is parsed as well, whatever its value.
            if (!string.IsNullOrEmpty(from))
            {
                stime = Extend.GetDateTime(from);
                ttime = Extend.GetDateTime(to);
            }

            // Incremented before the query, so a caller's page 0 reaches Page as 1.
            currentPage++;
            // The end time is passed before the start time, matching GetPicListJSON's parameter
            // order.
            var imgList = GetPicListJSON(user.macid, ttime, stime, currentPage, Convert.ToInt32(timeZone));
            return imgList;
        }

        public object GetPicListJSON(string macid, DateTime ttime, DateTime stime, int currentPage, int timeZone)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var queryRepository = factory.CreateGpsPicList();
            var currenPage = currentPage;
            var pageSize = 10;
            var orderBy = new Func<IQueryable<GpsModel.MultiMedia.GpsPicList>, IQueryable<GpsModel.MultiMedia.GpsPicList>>(o => o.OrderByDescending(row => row.Addtime));

            // Both bounds are exclusive, so a picture stamped exactly at stime or ttime is left
            // out.
            var result = queryRepository.Page(currenPage, pageSize, orderBy, row => row.Macid == macid && row.Addtime > stime && row.Addtime < ttime);
            //拼接
            if (result.TotalCount > 0)
            {
                List<Object> jsonResult = new List<object>();
                foreach (GpsModel.MultiMedia.GpsPicList row in result.List)
                {
                    // date is Addtime shifted by timeZone hours, while time comes from
                    // Extend.GetTime on the unshifted Addtime.
                    jsonResult.Add(new { id = row.Id, picString = row.PicName, date = row.Addtime.AddHours(timeZone), time = Extend.GetTime(row.Addtime) });
                }
                return new { total = result.TotalCount, suc = true, rows = jsonResult };
            }
            else
            {
                // With no matches the result keeps the same shape, with total 0, suc true and
                // empty rows.
                return new { total = 0, suc = true, rows = new List<Object>() };
            }
        }
    }
}
