/*
 * Switches alarm types on or off by editing a filter list of alarm type numbers. ENTERPRISE logins
 * keep the list on their GpsUserSort; other logins keep it on the equipment record of their user's
 * device. GetState reads the list, and SetState calls either OpenSwitchgearRemind, which removes
 * the number, or CloseSwitchgearRemind, which adds it. Both writers update the record and commit
 * through the unit of work of the same IRepositoryFactory, and return false after logging any
 * exception.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Warn;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Alarm {
    public class SwitchgearRemindBll {

        /// <summary>
        /// True only when neither type 16 nor 81 is filtered. Accounts of type ENTERPRISE read the
        /// list from their GpsUserSort; all others read it from the device of their user.
        /// </summary>
        public bool GetState(Guid loginId, LoginTypeEnum loginTypeEnum, string appid) {
            // Stays false when a non-enterprise loginId loads no user.
            bool state = false;
            IRepositoryFactory repository = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            if (loginTypeEnum == LoginTypeEnum.ENTERPRISE) {
                var usersortRepository = repository.CreateGpsUserSort();
                GpsUserSort userInfo = usersortRepository.Load(loginId);

                if (!userInfo.filterAlarmTypes.Contains(16)&&!userInfo.filterAlarmTypes.Contains(81)) {
                    state = true;
                }
            } else {
                var userRepository = repository.CreateGpsUser();
                GpsUser userInfo = userRepository.Load(loginId);
                if (userInfo != null) {
                    GpsEquipmentBll equipmentBll = new GpsEquipmentBll();
                    // Reads through LoadOrDefault, while the writers below use LoadOrDefaultAdd.
                    var equipment = equipmentBll.LoadOrDefault(userInfo.macid);
                    if (!equipment.filterAlarmTypes.Contains(16)&&!equipment.filterAlarmTypes.Contains(81)) {
                        state = true;
                    }
                }

            }
            return state;
        }

        /// <summary>
        /// alarmNum can be any number, but GetState only checks 16 and 81. With filter [16, 81],
        /// opening 16 leaves [81] and GetState still returns false; opening 81 as well empties the
        /// list, and GetState then returns true.
        /// </summary>
        public bool SetState(Guid loginId, LoginTypeEnum loginTypeEnum,bool isOpen,int alarmNum) {

            if (isOpen) {
                return OpenSwitchgearRemind(loginId, loginTypeEnum, alarmNum);
            } else {
                return CloseSwitchgearRemind(loginId, loginTypeEnum, alarmNum);
            }

        }


        public bool OpenSwitchgearRemind(Guid loginId, LoginTypeEnum loginTypeEnum, int alarmNum) {
            //从过滤列表中移除该报警类型
            try {
                IRepositoryFactory repository = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                if (loginTypeEnum == LoginTypeEnum.ENTERPRISE) {
                    var usersortRepository = repository.CreateGpsUserSort();
                    GpsUserSort userInfo = usersortRepository.Load(loginId);
                    // Removal is skipped when the number is absent, but Update still runs.
                    if (userInfo.filterAlarmTypes.Contains(alarmNum)) {
                        userInfo.filterAlarmTypes.Remove(alarmNum);
                    }
                    usersortRepository.Update(userInfo);
                } else {
                    var userRepository = repository.CreateGpsUser();
                    var equipmentRepository = repository.CreateGpsEquipment();
                    GpsUser userInfo = userRepository.Load(loginId);
                    GpsEquipmentBll equipmentBll = new GpsEquipmentBll();
                    // The equipment is written through equipmentRepository, which comes from the
                    // same factory whose unit of work commits below.
                    var equipment = equipmentBll.LoadOrDefaultAdd(userInfo.macid);
                    if (equipment.filterAlarmTypes.Contains(alarmNum)) {
                        equipment.filterAlarmTypes.Remove(alarmNum);
                    }
                    equipmentRepository.Update(equipment);
                }
                // Returns true only when the commit reports at least one affected row.
                return repository.GetUnitOfWork().Commit() > 0;
            } catch (Exception ex) {
                Framework.Log.Logger.Error(ex.Message, ex);
                return false;
            }
        }
        public bool CloseSwitchgearRemind(Guid loginId, LoginTypeEnum loginTypeEnum, int alarmNum) {
            //将该报警类型加入过滤列表
            try {
                IRepositoryFactory repository = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                if (loginTypeEnum == LoginTypeEnum.ENTERPRISE) {
                    var usersortRepository = repository.CreateGpsUserSort();
                    GpsUserSort userInfo = usersortRepository.Load(loginId);
                    // The guard stops this method from adding the same number twice.
                    if (!userInfo.filterAlarmTypes.Contains(alarmNum)) {
                        userInfo.filterAlarmTypes.Add(alarmNum);
                    }
                    usersortRepository.Update(userInfo);
                } else {
                    var userRepository = repository.CreateGpsUser();
                    var equipmentRepository = repository.CreateGpsEquipment();
                    GpsUser userInfo = userRepository.Load(loginId);
                    GpsEquipmentBll equipmentBll = new GpsEquipmentBll();
                    var equipment = equipmentBll.LoadOrDefaultAdd(userInfo.macid);
                    if (!equipment.filterAlarmTypes.Contains(alarmNum)) {
                        equipment.filterAlarmTypes.Add(alarmNum);
                    }
                    equipmentRepository.Update(equipment);
                }
                // Uses the same commit rule and error handling as OpenSwitchgearRemind.
                return repository.GetUnitOfWork().Commit() > 0;
            } catch (Exception ex) {
                Framework.Log.Logger.Error(ex.Message, ex);
                return false;
            }
        }
    }
}
