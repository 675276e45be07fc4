/*
 * Returns up to ten articles from one column that the logged-in user has records for, older than a
 * given time. It first collects the ids of all articles in the column. It then takes the user's
 * ten newest records before minTime whose NewsId is among those ids, loads the matching articles,
 * and maps each to a small anonymous object for the response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Framework.FileStore;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Responses;
using Raldatro.GpsModel.Informations;
using Raldatro.Authe;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 获取前十条文章信息
    /// </summary>
    [VerifyAuth(true)]
    public class GetInfoList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetInfoList;
            }
        }

        protected override object HandleRequest()
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var InformationRepo = factory.CreateInformation();
            var InformationsRecordRepo = factory.CreateInformationsRecord();
            Raldatro.GpsModel.Informations.ColumnEnum Column = GetParameters("Column").ToEnum<ColumnEnum>();
            Guid UserID = LogingSession.id;
            double tzoffset = LogingSession.timeZone;
            // minTime is shifted by the session's time-zone offset in hours before it is compared
            // with record Addtime; an offset of 8 moves 10:00 to 18:00.
            DateTime minTime = GetParameters("minTime").GetDateTime().AddHours(tzoffset);
            // Materialized to a list so the Contains in the next query tests against a fixed set
            // of ids.
            var columnIds = InformationRepo.Query().Where(row => row.Column == Column).Select(row => row.Id).ToList();
            // Paging step: only records strictly older than minTime, newest first, at most ten.
            var InformationsRecord =
                  InformationsRecordRepo.Query().Where(row => row.UserId == UserID && row.Addtime < minTime && columnIds.Contains(row.NewsId)).OrderByDescending(row => row.Addtime).Take(10).ToList();
            var guIds = new List<Guid>();
            foreach (var irow in InformationsRecord)
            {
                guIds.Add(irow.NewsId);
            }
            // Articles are sorted again by their own Addtime, so output order can differ from
            // record order, and several records for one NewsId still yield one article.
            var Information = InformationRepo.Query().Where(row => guIds.Contains(row.Id)).OrderByDescending(row => row.Addtime).ToList();
            int count = Information.Count;
            // An empty result still reports success, with a message and no data list.
            if (count < 1)
                return Response.Success("没有发现符合条件信息");
            List<object> obj = new List<object>();
            foreach (var row in Information)
            {
                // Only these six fields are returned; Column is sent as the enum name and Addtime
                // is converted by Extend.GetTime.
                obj.Add(new
                {
                    Id = row.Id,
                    UserID = row.UserID,
                    UserName = row.UserName,
                    Column = row.Column.ToString(),
                    Title = row.Title,
                    Addtime = Extend.GetTime(row.Addtime)
                });
            }
            return Response.Success("", obj);
        }
    }
}
