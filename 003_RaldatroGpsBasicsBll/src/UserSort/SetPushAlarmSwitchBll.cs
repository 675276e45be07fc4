/*
 * Replaces the list of alarm types filtered from push notifications. For enterprise logins the
 * list is stored on the user sort record; for every other login type it is stored on the equipment
 * record of the logged-in device. The string codes are parsed to integers and one commit saves the
 * change, and any exception is logged and reported as false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.Framework.Log;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel.States;

namespace Raldatro.GpsBasicsBll.UserSort
{
    /// <summary>
    /// 设置推送报警开关
    /// </summary>
    public class SetPushAlarmSwitchBll
    {
        /// <summary>
        /// 设置推送报警开关
        /// </summary>
        /// <param name="loginId"></param>
        /// <param name="filterAlarmTypes"></param>
        /// <param name="loginTypeEnum"></param>
        /// <returns></returns>
        public bool SetPushAlarmSwitch(Guid loginId, string[] filterAlarmTypes, LoginTypeEnum loginTypeEnum)
        {
            try
            {
                var _repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                //客户登录
                if (loginTypeEnum == LoginTypeEnum.ENTERPRISE)
                {
                    var repository = _repositoryFactory.CreateGpsUserSort();
                    var entity = repository.Load(loginId);
                    // The whole list is replaced, not merged; an empty filterAlarmTypes array
                    // leaves an empty list.
                    entity.filterAlarmTypes = new List<int>();
                    foreach (var item in filterAlarmTypes.ToList())
                    {
                        // Int32.Parse throws on a non-numeric code such as "a1", and the catch
                        // below turns that into false before anything is committed.
                        entity.filterAlarmTypes.Add(Int32.Parse(item));
                    }
                    repository.Update(entity);
                }
                else
                {
                    var repository = _repositoryFactory.CreateGpsUser();
                    var gpsEquipmentRepository = _repositoryFactory.CreateGpsEquipment();
                    // For non-enterprise logins, loginId identifies a GPS user whose macid selects
                    // the equipment record.
                    var gpsuser = repository.Load(loginId);
                    var bll = new GpsEquipmentBll();
                    var gpsEquip = bll.LoadOrDefaultAdd(gpsuser.macid);
                    gpsEquip.filterAlarmTypes = new List<int>();
                    foreach (var item in filterAlarmTypes.ToList())
                    {
                        gpsEquip.filterAlarmTypes.Add(Int32.Parse(item));
                    }
                    gpsEquipmentRepository.Update(gpsEquip);
                }
                // True only when the commit reports at least one change.
                return _repositoryFactory.GetUnitOfWork().Commit() > 0 ? true : false;
            }
            catch (Exception ex)
            {
                //记录错误日志
                Logger.Error(ex.Message, ex);
                return false;
            }
        }
    }
}
