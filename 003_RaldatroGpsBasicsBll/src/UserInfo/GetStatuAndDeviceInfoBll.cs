/*
 * Assembles one device's state for the app. The user record found by macid gates the whole call.
 * The GPS status supplies power, signal, speed and fix, and the ECU control data stored in that
 * status supplies the door, window, light, engine and lock flags. The equipment record supplies a
 * Bluetooth root key, which is created and saved on the first request.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.CarHardWare;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsModel.States;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class GetStatuAndDeviceInfoBll
    {
        /// <summary>
        /// 获取各车辆设备的各类数据
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public Raldatro.LocationService.Dtos.UserInfo.GetStatuAndDeviceInfoDto GetStatuAndDeviceInfo(string macid)
        {
            LocationService.Dtos.UserInfo.GetStatuAndDeviceInfoDto result = new LocationService.Dtos.UserInfo.GetStatuAndDeviceInfoDto();
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repoGpsUser = factory.CreateGpsUser();
            var repoGpsUserSort = factory.CreateGpsUserSort();
            var repoEq = factory.CreateGpsEquipment();
            var gpsData = new GpsUserBll().LoadByMacid(macid);
            // An unknown macid yields an empty DTO with default fields, and neither status nor
            // equipment is read.
            if (gpsData == null) return result;
            var status = new GpsStatusBll().LoadOrDefault(macid);
            // 用户蓝牙钥匙的默认值：16字节随机数
            string bleRootKey = SketServerBll.NewRootKey();
            var eqData = repoEq.Load(macid);
            if (eqData != null)
            {
                string strRootKey = eqData.GetExtDataInfo("bleRootKey");
                // On the first request for this device, the new key is written into the equipment
                // ext data and committed, so later calls return the same key. If there is no
                // equipment record, the fresh key is returned without being saved and so differs
                // on each call.
                if (string.IsNullOrEmpty(strRootKey))
                {
                    eqData.SetExtDataInfo("bleRootKey", bleRootKey);
                    repoEq.Update(eqData);
                    factory.GetUnitOfWork().Commit();
                }
                else
                {
                    bleRootKey = strRootKey;
                }
            }
            string ecu = "";
            // When no control data is stored, ecu stays empty and the default DTO below is used,
            // which leaves every ECU flag at 0.
            status.TempData.TryGetValue("ZYL_CAR_CONTROL_DATA", out ecu);
            var ecuEntity = new LocationService.Dtos.UserInfo.ZYLcarStatusDto();
            if (!string.IsNullOrEmpty(ecu))
            {
                ecuEntity = LocationService.Infrastructure.Extend.ToObject<LocationService.Dtos.UserInfo.ZYLcarStatusDto>(ecu);
            }
            result.powerV = status.PowerV.HasValue ? status.PowerV.Value : 0;
            result.gsmlevel = status.GsmLevel.HasValue ? status.GsmLevel.Value : (byte)0;
            result.linktel = "";
            result.speed = status.Speed.HasValue ? status.Speed.Value : 0;
            result.gpsLocationStatus = status.IsValid == true ? 1 : 0;
            result.sendNextMantanceMil = 0;//缺剩余里程字段A14
            result.tempC = 0;//标准库A10无此字段
            // Each ECU flag here maps 1 to 1 and any other value to 0.
            result.trunkstStatus = ecuEntity.Trunk_status == 1 ? 1 : 0;
            result.doorAndWindowsStatus = ecuEntity.Car_window_status == 1 ? 1 : 0;
            result.carDoor = ecuEntity.Car_door_status == 1 ? 1 : 0;
            result.lightingStatus = ecuEntity.Car_light_status == 1 ? 1 : 0;
            result.skylightStatus = ecuEntity.Skylight_status == 1 ? 1 : 0;
            // Engine and lock are inverted: Engine_status 1 gives 0 (running) and Defense_status 1
            // gives 0 (unlocked). With no ECU data, both report 1.
            result.engineStatus = ecuEntity.Engine_status == 1 ? 0 : 1;//0:启动，1：熄火
            result.lockStatus = ecuEntity.Defense_status == 1 ? 0 : 1;//0:解锁，1：上锁
            result.plateNumber = gpsData.platenumber.TrimNull();
            result.bleRootKey = bleRootKey;
            return result;
        }
    }
}
