/*
 * Builds a device summary for a macid from the device record, its live status, its equipment type
 * and its server configuration. An unknown macid gives back an empty GetBaseDataDto. Extended
 * fields stored as JSON in the status's TempData are mapped onto the result first. The fields set
 * afterwards (SIM, opening date, unit type, ICCID, version, ACC and last position) overwrite any
 * mapped values of the same name.
 */
using Raldatro.Framework;
using Raldatro.Framework.Data;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos.DriveringDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Drivering
{
    public class GetBaseDataBll
    {
        /// <summary>
        /// 获取基础数据
        /// </summary>
        public GetBaseDataDto GetBaseData(string macid)
        {
            var repData = new GetBaseDataDto();

            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();

            var userRepo = factory.CreateGpsUser();
            var gpsUser = userRepo.Query().Where(o => o.macid == macid).FirstOrDefault();
            if (gpsUser == null)  //判断是否没有设备
                return repData;

            var gpsStatusBll = new GpsStatusBll();
            var statusData = gpsStatusBll.LoadOrDefault(macid);//读取状态对象

            var tboxExStr = "";
            //风云扩展字段
            if (statusData.TempData.TryGetValue("_TBOX_EXTEND", out tboxExStr))
            {
                var tBoxEx = tboxExStr.ToObject<VTMDto>();

                // FastMapper copies into the existing repData rather than creating a new object,
                // so the later assignments still apply to it.
                FastMapper.Map<VTMDto, GetBaseDataDto>(tBoxEx, repData);
            }

            repData.SIM_card = gpsUser.sim.TrimNull();//sim卡

            // AddTime is shifted by eight hours and then cut to a date, so a time late in the day
            // moves to the next date; for example, 20:00 becomes 04:00 the following day.
            repData.Opening_time = gpsUser.AddTime.AddHours(8).ToString("yyyy-MM-dd"); //开通时间

            //读取机器基本数据

            var equipmentBll = new GpsEquipmentBll();
            GpsEquipment gpsEquipment = equipmentBll.LoadOrDefault(macid);//读取设备类型对象
            if (gpsEquipment != null)
                repData.unit_type = gpsEquipment.macname;  //机器通讯协议

            //读取模块信息
            GpsUserServerConfig serveConfigData = new GpsUserServerConfigBll().LoadOrDefault(macid);
            if (serveConfigData != null)
            {
                repData.ICCID = serveConfigData.ICCID.TrimNull();  // ICCID号
                repData.version_number = serveConfigData.Versio.macVersion.TrimNull();    //设备固件版本
            }

            if (statusData != null)
            {

                double lat = statusData.Lat.HasValue ? statusData.Lat.Value : 0;//该点NS纬度的值
                double lon = statusData.Lon.HasValue ? statusData.Lon.Value : 0;//该点NS经度的值

                // A null ACC state is reported as "Off", the same as false.
                repData.ACC_status = statusData.AccState.HasValue ? statusData.AccState.Value ? "On" : "Off" : "Off";//设备ACC开关状态

                // A latitude of exactly 0, which includes a missing one, skips the address lookup.
                // PointD takes longitude first.
                if (lat != 0)
                    repData.rearmost_position = new OtherConfig.RaldatroPoiBll().Single(new Framework.ToolKit.GpsRepair.PointD(lon, lat));   //最后更新地址
            }

            return repData;

        }
    }
}
