/*
 * Answers supplier queries about a battery device identified by macid: remaining charge, position,
 * battery and lock status, track history, and sending a control command. The battery readers load
 * the device's status record and parse JSON kept in its TempData under BMS_DATA or BMS_SETS,
 * falling back to defaults when the record or data is absent. Both status methods share one user
 * block, where expiry and view-flag checks are encoded into speed and the heartbeat and update
 * times are converted with GetTime. English state words from the device data pass through
 * GetStatus to become Chinese display labels.
 */
using Raldatro.GpsBasicsBll.Command;
using Raldatro.GpsBasicsBll.GpsTracks;
using Raldatro.GpsBasicsBll.OtherConfig;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel.States;
using Raldatro.GpsModel.Tracks;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Dtos.DriveringDtos;
using Raldatro.EquipmentCommand;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Infrastructure.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Drivering
{
    /// <summary>
    /// 供应商调用蓄电电池数据
    /// </summary>
    public class SupplyBatteryInfoBll
    {
        #region 获取剩余电量
        /// <summary>
        /// 获取剩余电量
        /// </summary>
        /// <param name="macid">macid</param>
        /// <returns></returns>
        public JY_ElectricDto Electric(string macid)
        {
            var statusBll = new GpsStatusBll();
            GpsStatus status = null;
            status = statusBll.LoadOrNull(macid);
            // electric starts at 0, which is what callers get when no status exists, no BMS_DATA
            // entry exists, or RC is empty.
            var bmsJsonClass = new JY_ElectricDto { electric = 0 };
            if (status == null)
            {
                return bmsJsonClass;
            }
            string v = "";
            status.TempData.TryGetValue("BMS_DATA", out v);
            // A missing BMS_DATA entry, or a string of 10 characters or fewer, is treated as no
            // data and is skipped before deserializing.
            if (v != null && v.Length>10)
            {
                var data = v.ToObject<SupplyAllBmsInfoDto>();
                // RC is parsed with double.Parse when present; a missing or empty RC leaves electric at 0.
                if (!string.IsNullOrEmpty(data.RC))
                {
                    bmsJsonClass.electric = double.Parse(data.RC);
                }
            }
            return bmsJsonClass;
        }
        #endregion
        #region 获取经纬度
        /// <summary>
        /// 获取经纬度
        /// </summary>
        /// <param name="macid">macid</param>
        /// <param name="mapType">mapType</param>
        /// <returns></returns>
        public JY_PositionDto Position(string macid, string mapType)
        {
            var statusBll = new GpsStatusBll();
            GpsStatus status = null;
            // This reader loads through LoadOrDefault, and the null check below still returns an
            // empty position when no status comes back.
            status = statusBll.LoadOrDefault(macid);
            var result = new JY_PositionDto { };
            if (status == null)
            {
                return result;
            }

            var point = new RaldatroPoiBll();
            // latSql takes the stored Lon and lonSql the stored Lat, each 0 when missing, and the
            // lines below use them with that meaning.
            var latSql = status.Lon.HasValue ? status.Lon.Value : Convert.ToDouble(0);

            var lonSql = status.Lat.HasValue ? status.Lat.Value : Convert.ToDouble(0);
            if (!string.IsNullOrEmpty(mapType))
            {
                // With a map type, the stored Lon and Lat go to LatLongToMars in that order, and
                // the converted point fills lat and lon and feeds the SingleTwo address lookup,
                // longitude first.
                var lat_lon = Revision.LatLongToMars(latSql, lonSql, mapType, "");
                result.lat = lat_lon.Latitude;
                result.lon = lat_lon.Longitude;
                result.position = point.SingleTwo(new Framework.ToolKit.GpsRepair.PointD(lat_lon.Longitude, lat_lon.Latitude), mapType);
            }
            else
            {
                // Without a map type the raw values are returned: lat gets the stored Lat and lon
                // the stored Lon, and the address lookup receives the point as Lon, Lat.
                result.lat = lonSql;
                result.lon = latSql;
                result.position= point.Single(new Framework.ToolKit.GpsRepair.PointD(latSql, lonSql));

            }
            return result; 
        }
        #endregion

        #region 获取电池状态
        /// <summary>
        /// 获取电池状态
        /// </summary>
        /// <param name="macid"></param>
        public JY_BatteryStatusDto BatteryStatus(string macid)
        {
            var statusBll = new GpsStatusBll();
            GpsStatus status = null;
            status = statusBll.LoadOrNull(macid);
            // These defaults are what callers see when no status exists; with a status but no
            // user, speed and both times stay unset.
            var result = new JY_BatteryStatusDto { electric = 0, endurance = 0, batteryStatus = "" };
            if (status == null)
            {
                return result;
            }
            string data_str = "";
            status.TempData.TryGetValue("BMS_DATA", out data_str);
            if (data_str != null && data_str.Length > 10)
            {
                var data = data_str.ToObject<SupplyAllBmsInfoDto>();
                if (!string.IsNullOrEmpty(data.RC))
                {
                    result.electric = double.Parse(data.RC);
                }
                // batteryStatus takes the label for ChargingState, so an unknown or missing state
                // yields an empty string.
                result.batteryStatus= GetStatus(data.ChargingState);
            }
            // The user block runs even when there is no BMS data, because it depends only on the
            // user record and the status timestamps.
            var user = new GpsUserBll().LoadByMacid(macid);
            if (user !=null)
            {
                DateTime baseLine = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                double speed = 0;
                // An expired blockdate sets speed to -100, but the view-flag check runs
                // afterwards, so a device that is both expired and hidden reports -9.
                if (user.blockdate < DateTime.UtcNow)
                {
                    //到期
                    speed = -100;
                }
                var equipment = new GpsEquipmentBll().LoadOrDefault(macid);
                // A missing ViewFlag counts as false, so the device is treated as hidden and speed
                // becomes -9.
                var isShowLocation = equipment.ViewFlag.HasValue ? equipment.ViewFlag.Value : false;
                if (isShowLocation==false)
                {
                    //终端视图不显示位置
                    speed = -9;
                }
                result.speed = speed;
                // A missing HeartTime or UpdTime falls back to GetTime of the Unix epoch, so the
                // field is never left empty.
                result.signalTime = status.HeartTime.HasValue ? status.HeartTime.Value.GetTime() : baseLine.GetTime();
                result.positionTime = status.UpdTime.HasValue ? status.UpdTime.Value.GetTime() : baseLine.GetTime();
            }
            return result;
        }
        #endregion

        #region 获取蓄电电池固里详细信息
        /// <summary>
        /// 获取蓄电电池固里详细信息
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public JY_BatteryStatusBDto BatteryStatusB(string macid)
        {
            var statusBll = new GpsStatusBll();
            GpsStatus status = null;
            status = statusBll.LoadOrNull(macid);
            var result = new JY_BatteryStatusBDto {electric=0 };
            if (status == null)
            {
                return result;
            }
            #region BMS_DATA
            string data_str = "";
            status.TempData.TryGetValue("BMS_DATA", out data_str);
            if (data_str != null && data_str.Length > 10)
            {
                // BMS_DATA is read here as a plain string dictionary rather than as the typed
                // object, so the temperature probe keys built from a count can be looked up.
                var info = data_str.ToObject<Dictionary<string, string>>();
                // Signal level and satellite count are filled before the empty check, so they
                // survive the early return below.
                result.gsmLevel = status.GsmLevel.HasValue ? status.GsmLevel.Value : 0;
                result.gpsCount = status.GpsCount.HasValue ? status.GpsCount.Value : 0;
                // An empty dictionary returns at once, skipping BMS_SETS and the user block, so
                // lockingStatus, speed and both times stay unset.
                if (info.Count == 0)
                {
                    return result;
                }
                var RC = "";
                info.TryGetValue("RC", out RC);  //剩余电量
                if (!string.IsNullOrEmpty(RC))
                {
                    result.electric = double.Parse(RC);
                }
                var ChargingState = "";
                info.TryGetValue("ChargingState", out ChargingState); //充电状态
                if (!string.IsNullOrEmpty(ChargingState))
                {
                    result.batteryStatus = GetStatus(ChargingState);
                }
                var TemperatureCount = "";  //温度探头
                int countTc = 0;
                info.TryGetValue("TemperatureCount", out TemperatureCount);
                if (!string.IsNullOrEmpty(TemperatureCount))
                {
                    countTc = int.Parse(TemperatureCount);
                }
                if (0 != countTc)
                {
                    var tcDic = new List<double>();
                    // Reads TC_B_1 through TC_B_n with the indexer, so every such key must exist
                    // and parse as a double; with TemperatureCount "3" and values 21.5, 24 and 22,
                    // the reported temperature is 24.
                    for (int countLoop = 1; countLoop <= countTc; countLoop++)
                    {
                        var key = string.Format("TC_B_{0}", countLoop);
                        var value = info[key];
                        tcDic.Add(double.Parse(value));
                    }
                    result.temperature = tcDic.ToArray().Max();
                }
            }
            #endregion
            #region BMS_SETS
            string data_str1 = "";
            status.TempData.TryGetValue("BMS_SETS", out data_str1);
            if (data_str1!=null&&data_str1.Length > 10)
            {
                // BMS_SETS is read independently of BMS_DATA, and the label for its DHON field
                // becomes lockingStatus.
                var info = data_str1.ToObject<SupplyAllBmsSetInfoDto>();
                result.lockingStatus = GetStatus(info.DHON);
            }
            #endregion
            #region 获取用户信息
            // Uses the same encoding as BatteryStatus: speed is -100 when blockdate has passed,
            // replaced by -9 when ViewFlag is false or missing.
            var user = new GpsUserBll().LoadByMacid(macid);
            if (user!=null)
            {
                DateTime baseLine = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                double speed = 0;
                if (user.blockdate < DateTime.UtcNow)
                {
                    //到期
                    speed = -100;
                }
                var equipment = new GpsEquipmentBll().LoadOrDefault(macid);
                var isShowLocation = equipment.ViewFlag.HasValue ? equipment.ViewFlag.Value : false;
                if (isShowLocation == false)
                {
                    //终端视图不显示位置
                    speed = -9;
                }
                result.speed = speed;
                result.signalTime = status.HeartTime.HasValue ? status.HeartTime.Value.GetTime() : baseLine.GetTime();
                result.positionTime = status.UpdTime.HasValue ? status.UpdTime.Value.GetTime() : baseLine.GetTime();
            }
            #endregion
            return result;
            
        }
        #endregion

        #region 查询轨迹
        /// <summary>
        ///  查询轨迹
        /// </summary>
        /// <param name="macid">macid</param>
        /// <param name="from">开始时间</param>
        /// <param name="to">结束时间</param>
        /// <param name="mapType">mapType</param>
        /// <returns></returns>
        public List<JY_HistoryInfoDto> GetHistoryInfo(string macid, string from, string to, string mapType)
        {
            var results = new List<JY_HistoryInfoDto>();
            var db = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var guid = db.CreateGpsUser();
            // The device must have a user record matched by macid; otherwise an empty track list
            // is returned.
            var userManage = guid.Query().FirstOrDefault(c => c.macid == macid);
            if (userManage == null)
            {
                return results;
            }

            var fromDate = Extend.GetDateTime(from);
            var toDate = Extend.GetDateTime(to);
            var limt = 1000;
            #region 操作数据
            var module = false;
            var getHistoryMByMUtcBll = new GetHistoryMByMUtcBll();
            #region 短记录数据
            // Stored history is fetched first, capped at 1000 points by a literal value rather
            // than through limt.
            var physicalData = getHistoryMByMUtcBll.GetMongo(fromDate, toDate, macid, 1000, module);
            #endregion
            var completeness = physicalData.ToList();
            #region 长记录数据
            var tag = new EquipmentKey();
            var time = tag.GetTimeHH(DateTime.UtcNow);
            var toTime = tag.GetTimeHH(toDate);
            // Cached points are added only when GetTimeHH of now minus GetTimeHH of toDate is at
            // most one hour and fewer than limt points were found; with 700 stored points, at most
            // 300 more are requested.
            if (time.Subtract(toTime).TotalHours <= 1 && completeness.Count < limt)
            {
                var paths = tag.GetCacheKey(macid, fromDate, toDate);
                completeness.AddRange(getHistoryMByMUtcBll.GetRedis(paths, fromDate, toDate, limt - completeness.Count, module));
            }
            #endregion
            // The two sources are joined end to end, so sorting by GpsTime puts the merged points
            // back into time order.
            var route = completeness.OrderBy(row => row.GpsTime);
            #endregion
            #region 返回数据
            foreach (var row in route)
            {
                var lat = row.Lat;
                var lon = row.Lon;
                if (!string.IsNullOrEmpty(mapType))
                {
                    // Each point goes to LatLongToMars as Lon, Lat with "cn", the same argument
                    // order that Position uses.
                    var lat_lon = Revision.LatLongToMars(row.Lon, row.Lat, mapType, "cn");
                    lat = lat_lon.Latitude;
                    lon = lat_lon.Longitude;
                }
                // time is passed through unchanged when GpsTime exceeds 19999999999 and is
                // multiplied by 1000 otherwise; 1600000000 becomes 1600000000000, while
                // 1600000000000 stays as it is.
                results.Add(new JY_HistoryInfoDto { lat = lat, dir = (int)row.Dir, lon = lon, speed = row.Speed,time=(row.GpsTime>19999999999?row.GpsTime:row.GpsTime*1000) });
            }
            #endregion
            return results;
        }
        #endregion
        #region 供应商给指定的设备下控制指令
        /// <summary>
        /// 供应商给指定的设备下控制指令
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="cmd">指令名称</param>
        /// <param name="param">指令参数</param>
        /// <param name="sendTime">接收时间</param>
        /// <returns></returns>
        public JY_GpsUserSendCommandsDto SeedServer(string macid, string cmd, string param, DateTime sendTime,string lang="cn")
        {
            var result = new JY_GpsUserSendCommandsDto();
            var gpsCommand = new CommandSend();
            CommandTypeEnum commandType;
            // cmd is resolved to a CommandTypeEnum through the out parameter, and the command is
            // sent with that value together with the raw param and sendTime.
            gpsCommand.IsCommandType(cmd, out commandType);
            var send = gpsCommand.SendData(macid, sendTime, commandType, param);
            result.cmdNo = send.CommandId;
            // The reply carries the command id from SendData and its send result rendered as text
            // with ToString.
            result.returnMsg = send.CmmmandSendResult.ToString();
            return result;
        }
        #endregion

        #region 状态转换
        /// <summary>
        /// Maps English state words from device data to Chinese labels by exact, case-sensitive
        /// comparison; any other value, including null, returns an empty string.
        /// </summary>
        private string GetStatus(string str)
        {
            string reply = "";
            if (str == "Close")
            {
                reply = "关闭";
            }
            else if (str == "Open")
            {
                reply = "开启";
            }
            else if (str == "Normal")
            {
                reply = "正常";
            }
            else if (str == "Yes")
            {
                reply = "是";
            }
            else if (str == "No")
            {
                reply = "否";
            }
            else if (str == "Abnormal")
            {
                reply = "异常";
            }
            else if (str == "Charging")
            {
                reply = "充电";
            }
            else if (str == "Discharge")
            {
                reply = "放电";
            }
            else if (str == "Invalid")
            {
                reply = "失效";
            }
            else if (str == "Standby")
            {
                reply = "待机";
            }
            else if (str == "DischargeLowProtect")
            {
                reply = "放电过低 ";
            }
            return reply;
        }
        #endregion
    }
}
