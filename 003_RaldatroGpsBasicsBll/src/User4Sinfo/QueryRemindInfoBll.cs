/*
 * Lists pending text messages. Every gpsMassesInfo record whose states is 0 is copied into a
 * QueryRemindInfoDto that carries macid, send time, phone and info type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.GpsUser4SDtos;
using Raldatro.LocationService.Infrastructure;
using DBAccess.Entity;

namespace Raldatro.GpsBasicsBll.User4Sinfo
{
    [Obsolete("使用SQL", false)]
    public class QueryRemindInfoBll
    {
        /// <summary> 
        /// 短信下发查询
        /// </summary>
        /// <returns></returns>
        public List<QueryRemindInfoDto> QueryRemindInfo(String callback)
        {
            var baseFactory = ServiceLocator.Instance.GetService<IDalFactory>();
            var baseDal = baseFactory.CreateDal<gpsMassesInfo>();
            // states == 0 is the only filter; records with any other state are left out, and an
            // empty list is returned when none match.
            var baseData = baseDal.Query().Where(o => o.states == 0).ToList();

            var backData = new List<QueryRemindInfoDto>();
            // One DTO is produced per matching record, with no deduplication by macid or phone.
            foreach (var row in baseData)
            {
                QueryRemindInfoDto info = new QueryRemindInfoDto();
                info.macid = row.macid;
                info.sendTime = row.sendTime;
                info.phone = row.phone;
                info.infoType = row.infoType;
                backData.Add(info);
            }
            
            List<QueryRemindInfoDto> sentMessage = backData;
            return sentMessage;
        }
    }
}
