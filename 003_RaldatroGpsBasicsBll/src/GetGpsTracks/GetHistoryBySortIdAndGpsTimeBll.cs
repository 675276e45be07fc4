/*
 * Totals the mileage of every device in one group over a time range. The result has one DTO per
 * device, sorted by the owner's full name. GetMacidList maps each group member's macid to its user
 * record. EquipmentKey turns each macid and the range into day keys, grouped by date, plus cache
 * keys when the end time is close to now. Keys are loaded in batches from the per-date mileage
 * store and the mileage cache. Each batch goes to GetData, which adds it into a shared dictionary
 * keyed by macid.
 */
using Raldatro.Framework.Log;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Reports;
using Raldatro.LocationService.Dtos.GetTracksDtos;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Infrastructure.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.GetGpsTracks
{
    public class GetHistoryBySortIdAndGpsTimeBll
    {
        public List<TracksMilDto> GetTracksBysortId(Guid sortid, DateTime beginTime, DateTime endTime)
        {
            // An empty group id and an exception caught below both give null.
            if (sortid == Guid.Empty)
                return null;

            try
            {
                Dictionary<string, TracksMilDto> dictionary = new Dictionary<string, TracksMilDto>();

                EquipmentKey EquipmentKey = new EquipmentKey();

                var macidlistdic = GetMacidList(sortid);

                var value1 = EquipmentKey.GetTimeHH(DateTime.UtcNow);
                var value2 = EquipmentKey.GetTimeHH(endTime);

                Dictionary<DateTime, List<String>> masterList = new Dictionary<DateTime, List<string>>();
                List<String> RedisList = new List<string>();

                foreach (var item in macidlistdic.Keys)
                {
                    var list = EquipmentKey.GetDayKey(item, beginTime, endTime);
                    foreach (var rowitem in list)
                    {
                        // Day keys from every device are merged under the date part of their entry
                        // key. This way each date needs only one CreateGpsMileage repository.
                        DateTime key = rowitem.Key.Date;
                        if (!masterList.ContainsKey(key))
                        {
                            masterList.Add(key, new List<string>());
                        }
                        masterList[key].AddRange(rowitem.Value);
                    }
                    // Cache keys are gathered only when GetTimeHH of now minus GetTimeHH of
                    // endTime is at most one hour. That holds for any end time at or after now
                    // too, since the difference is then negative.
                    if((value1.Subtract(value2).TotalHours)<=1)
                        RedisList.AddRange(EquipmentKey.GetCacheKey(item, beginTime, endTime));
                    }
                var subsection = new Subsection();
                foreach (var item in masterList)
                {
                    // Keys go to ArraySub with a size of 300, and each resulting group is fetched
                    // with one Load call.
                    var keys = subsection.ArraySub(item.Value.ToArray(), 300);

                    var RepositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                    var Query = RepositoryFactory.CreateGpsMileage(item.Key);
                    foreach (var keyitem in keys)
                    {
                        GetData(Query.Load(keyitem.ToArray()).ToList(), dictionary, macidlistdic);
                    }
                }

                if (RedisList.Count != 0)
                {
                    var RepositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                    var Query = RepositoryFactory.CreateGpsMileageCache();
                    // Cache loads use a size of 200 instead of 300.
                    var  keys = subsection.ArraySub(RedisList.ToArray(), 200);

                    foreach (var keyitem in keys)
                    {
                        GetData(Query.Load(keyitem.ToArray()).ToList(), dictionary, macidlistdic);
                    }
                }

                // Only totals still at zero are dropped here. For example, a single record of
                // 0.00003 passes the Mil == 0 check in GetData, but Math.Round(0.00003, 4) adds 0,
                // so that device's total stays 0.
                List<TracksMilDto> list1 = dictionary.Values.Where(c => c.Mil != 0).ToList().OrderBy(o => o.Fullname).ToList();

                return list1;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
            }
            return null;
        }

        /// <summary>
        /// Adds each record's mileage, rounded to 4 decimals, onto the DTO for the macid decoded
        /// from its key. Records that are null or have zero mileage are skipped. A DTO is created
        /// the first time a macid is seen. Its GpsTime is the date of that first record, even
        /// though later records from other dates add to the same total.
        /// </summary>
        public void GetData(List<GpsMileage> list,Dictionary<string, TracksMilDto> dictionary, Dictionary<string, GpsUser> dic)
        {
            EquipmentKey EquipmentKey = new EquipmentKey();
            var GpsUserBLL = new GpsUserBll();

            foreach (var item in list)
            {
                if (item == null)
                {
                    continue;
                }
                if (item.Mil == 0)
                {
                    continue;
                }

                var data = EquipmentKey.GetKeyMacidTimeHH(item.Id);

                // The indexer needs data.Macid to be a key of dic, which GetMacidList built from
                // the same group.
                var gpsUser = dic[data.Macid];

                if (gpsUser == null)
                {
                    continue;
                }
                if (!dictionary.ContainsKey(data.Macid))
                {
                    TracksMilDto tracksMil = new TracksMilDto();
                    tracksMil.Macid = data.Macid;
                    tracksMil.Fullname = gpsUser.fullName;
                    tracksMil.GpsTime = data.TimeHH.Date;
                    tracksMil.Mil = 0;
                    dictionary.Add(data.Macid, tracksMil);
                }

                dictionary[data.Macid].Mil += Math.Round(item.Mil, 4);
            }
        }

        /// <summary>
        /// Where several users share a macid, the first one returned by the query is kept.
        /// </summary>
        public Dictionary<string, GpsUser> GetMacidList(Guid sortid)
        {
            var RepositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var GpsUserQuery = RepositoryFactory.CreateGpsUser();
            var list = GpsUserQuery.Query().Where(row=>row.SortID==sortid).ToList();

            Dictionary<string, GpsUser> dic1 = new Dictionary<string, GpsUser>();

            foreach (var item in list)
            {
                if (!dic1.ContainsKey(item.macid))
                {
                    dic1.Add(item.macid, item);
                }
            }

            return dic1;
        }

        public class GpsTracks_mode
        {
            public String Macid { get; set; }
            public Double Mil { get; set; }
            public DateTime GpsTime { get; set; }
        }

    }
}
