using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsBasicsBll.GpsDeviceType;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.Framework.Infrastructure;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel.States;
using Raldatro.GpsModel;
using System;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    /// <summary>
    /// 高级设置
    /// </summary>
    public class AdvancedSettingBll
    {
        /// <summary>
        /// 设置断线通知
        /// </summary>
        /// <param name="userid">登录账户</param>
        /// <param name="param">true 开启,false 关闭</param>
        /// <returns></returns>
        public bool SetOfflineAlarm(Guid userid, bool param)
        {
            var repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsEquRep = repFactory.CreateGpsEquipment();
            string macid = new GpsUserBll().LoadById(userid).macid;
            GpsEquipment gpsEqu = new GpsEquipmentBll().LoadOrDefault(macid);
            gpsEqu.OffLineAlarm = param;
            gpsEquRep.Update(gpsEqu);
            return repFactory.GetUnitOfWork().Commit() > 0;
        }


        /// <summary>
        /// 设置WIFI和LBS开关
        /// </summary>
        /// <param name="userid">登录账户</param>
        /// <param name="param">true 开启,false 关闭</param>
        /// <returns></returns>
        public bool SetWifiAndLbs(Guid userid, bool param)
        {
            var repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsEquRep = repFactory.CreateGpsEquipment();
            string macid = new GpsUserBll().LoadById(userid).macid;
            GpsEquipment gpsEqu = new GpsEquipmentBll().LoadOrDefault(macid);
            gpsEqu.WifiAndLbS = param;
            gpsEquRep.Update(gpsEqu);
            return repFactory.GetUnitOfWork().Commit() > 0;
        }



        /// <summary>
        /// 获取高级功能设置信息
        /// </summary>
        /// <param name="userid">登录账户</param>
        /// <returns></returns>
        public AdvancedSettingDto AdvancedFunctionInfo(Guid userid)
        {
            var repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsEquRep = repFactory.CreateGpsEquipment();
            string macid = new GpsUserBll().LoadById(userid).macid;
            GpsEquipment gpsEqu = new GpsEquipmentBll().LoadOrDefault(macid);
            AdvancedSettingDto Advanced = new AdvancedSettingDto();
            var gpsDeviceType = new GpsDeviceTypeBll().LoadOrDefault(gpsEqu.macname);
            //断线提醒为空则使用外层默认设置
            Advanced.OffLineAlarm = gpsEqu.OffLineAlarm.HasValue ? gpsEqu.OffLineAlarm.Value : gpsDeviceType.OffLineAlarm;
            Advanced.LbsOpen = gpsEqu.lbsOpen.HasValue ? gpsEqu.lbsOpen.Value : gpsDeviceType.SaveLbsData;
            Advanced.WifiOpen = gpsEqu.wifiOpen.HasValue ? gpsEqu.wifiOpen.Value : gpsDeviceType.SaveWifiData;
            Advanced.UncontactTime = gpsEqu.OutTimeWarn;
            return Advanced;
        }

        /// <summary>
        /// 获取设备里程数
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public double GetDeviceMileage(string macid)
        {
            var gpsStatus = new GpsStatusBll().LoadOrDefault(macid);
            return gpsStatus.Mil.HasValue ? gpsStatus.Mil.Value : 0d;
        }



        /// <summary>
        /// 设置WIFI开关
        /// </summary>
        /// <param name="userid">登录账户</param>
        /// <param name="param">true 开启,false 关闭</param>
        /// <returns></returns>
        public bool SetWifi(Guid userid, bool param)
        {
            var repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsEquRep = repFactory.CreateGpsEquipment();
            string macid = new GpsUserBll().LoadById(userid).macid;
            GpsEquipment gpsEqu = new GpsEquipmentBll().LoadOrDefault(macid);
            if (gpsEqu.WifiAndLbS == true)
            {
                gpsEqu.WifiAndLbS = null;
            }
            gpsEqu.wifiOpen = param;
            gpsEquRep.Update(gpsEqu);
            return repFactory.GetUnitOfWork().Commit() > 0;
        }


        /// <summary>
        /// 设置Lbs开关
        /// </summary>
        /// <param name="userid">登录账户</param>
        /// <param name="param">true 开启,false 关闭</param>
        /// <returns></returns>
        public bool SetLbs(Guid userid, bool param)
        {
            var repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsEquRep = repFactory.CreateGpsEquipment();
            string macid = new GpsUserBll().LoadById(userid).macid;
            GpsEquipment gpsEqu = new GpsEquipmentBll().LoadOrDefault(macid);
            if (gpsEqu.WifiAndLbS == true)
            {
                gpsEqu.WifiAndLbS = null;
            }
            gpsEqu.lbsOpen = param;
            gpsEquRep.Update(gpsEqu);
            return repFactory.GetUnitOfWork().Commit() > 0;
        }

        /// <summary>
        /// 设置失联提示(单位：分钟)
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public bool SetUncontactAlarm(Guid userid, int param)
        {
            var repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsEquRep = repFactory.CreateGpsEquipment();
            string macid = new GpsUserBll().LoadById(userid).macid;
            GpsEquipment gpsEqu = new GpsEquipmentBll().LoadOrDefault(macid);
            gpsEqu.OutTimeWarn = param;
            gpsEquRep.Update(gpsEqu);
            bool result = repFactory.GetUnitOfWork().Commit() > 0;
            if (param == 0)
            {
                new Optimization.LoseContactWarnBll().Remove(macid);
            }
            else
            {
                new Optimization.LoseContactWarnBll().Set(macid);
            }
            return result;
        }

    }
}
