/*
 * Stores and reads a user's data push settings, which are kept as a PushDataConfig inside the
 * user's GpsUserSortConfig. Both methods get that config through GpsUserSortConfigBll.LoadOrAdd.
 * The setter replaces the whole push config and commits. The getter maps it to a DTO and fills in
 * defaults when no config has been saved.
 */
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq.Expressions;
using Raldatro.Framework.Repositories;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Responses;
using Raldatro.Framework.Log;
using Raldatro.LocationService.Dtos.UserSort;

namespace Raldatro.GpsBasicsBll.UserSort
{
    /// <summary>
    /// 数据推送
    /// </summary>
    public class DataPushServiceBll
    {
        /// <summary>
        /// 设置用户数据推送信息
        /// </summary>
        /// <param name="loginId"></param>
        /// <param name="url"></param>
        /// <param name="aOpen"></param>
        /// <param name="sOpen"></param>
        /// <returns></returns>
        public bool SetDataPush(Guid loginId, String url,bool aOpen,bool sOpen,String mapType)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var qS = factory.CreateGpsUserSortConfig();

            GpsUserSortConfigBll sortcbll = new GpsUserSortConfigBll();
            GpsUserSortConfig sortConfig = sortcbll.LoadOrAdd(loginId);

            PushDataConfig pushDataConfig = new PushDataConfig();
            pushDataConfig.Url = url;
            pushDataConfig.AOpen = aOpen;
            pushDataConfig.SOpen = sOpen;
            pushDataConfig.MapType = mapType;
            // A new PushDataConfig replaces the stored one, so every field is overwritten on each
            // call, with null url or map type if those are passed.
            sortConfig.PushConfig = pushDataConfig;
            qS.Update(sortConfig);
            // True only when Commit reports more than zero changes.
            return factory.GetUnitOfWork().Commit() > 0;
        }

        /// <summary>
        /// 获取用户数据推送信息
        /// </summary>
        /// <param name="loginId"></param>
        /// <returns></returns>
        public DataPushServiceDto GetDataPush(Guid loginId)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var qS = factory.CreateGpsUserSortConfig();

            GpsUserSortConfigBll sortcbll = new GpsUserSortConfigBll();
            GpsUserSortConfig sortConfig = sortcbll.LoadOrAdd(loginId);
            // These defaults apply when no push config was ever saved: an empty URL, both switches
            // off, and map type BAIDU.
            DataPushServiceDto dataPush = new DataPushServiceDto()
            {
                Url = "",
                AOpen = 0,
                SOpen = 0,
                MapType = "BAIDU"
            };
            if (sortConfig.PushConfig != null)
            {
                // Once a config exists, its values replace every default, so a stored null MapType
                // or Url is returned as null. The boolean switches become 1 or 0.
                dataPush.Url = sortConfig.PushConfig.Url;
                dataPush.MapType = sortConfig.PushConfig.MapType;
                dataPush.AOpen = sortConfig.PushConfig.AOpen ? 1 : 0;
                dataPush.SOpen = sortConfig.PushConfig.SOpen ? 1 : 0;
            }
            return dataPush;
 
        }
    }
}
