/*
 * Builds the device list for one school id: it loads the users under that id, loads status records
 * for their macids, and pairs the two by macid. For each pair it loads the equipment, looks up the
 * device type by macname, works out a state code and a map position, and fills one DTO. GetStatus
 * turns heartbeat, update and block dates into differences through getTimeDiffA and getTimeDiffB,
 * then ranks them in onlineOfflineA. GetExtend builds a "label:value;" text with labels localized
 * through XMLAPI.Lang and gated by the device type's flags. No state is kept between calls, and
 * every helper object is created anew on each call.
 */
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.XMLSystem;
using Raldatro;
using Raldatro.Framework.Infrastructure;
using System;
using System.Linq;
using System.Text;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos.UserInfo;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    /// <summary>
    /// 获取用户绑定的设备列表Bll
    /// </summary>
    public class getDeviceListBll
    {

        /// <summary>
        /// 获取GPS设备列表
        /// </summary>
        /// <returns></returns>
        public List<getDeviceListDto> DeviceList(System.Guid school_id, string mapType, string language)
        {
            List<GpsUser> gpsuserlist = new GpsUserBll().GetUserListBySortid(school_id);
            List<string> mcaids = new List<string>();
            foreach (GpsUser row in gpsuserlist)
            {
                mcaids.Add(row.macid);
            }
            // Status is fetched in one call for all collected macids, so its order need not match
            // gpsuserlist; the join below pairs the records by macid.
            List<GpsStatus> list = new Status.GpsStatusBll().LoadOrDefault(mcaids.ToArray()).ToList();
            GpsUserServerConfigBll serverConfig = new GpsUserServerConfigBll();
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();

            List<getDeviceListDto> DeviceList = new List<getDeviceListDto>();

            // Join is an inner join: a status without a user and a user without a status are both
            // dropped, and a macid held by two users yields two rows.
            var _statusList = list.Join(gpsuserlist, //要关联的集合
                row => row.Macid, //A集合关联的键
                row1 => row1.macid, //B集合关联的键
                (row, row1) => new { row, row1 }).ToList();
            int time = int.Parse(XMLAPI.confings("OFF_LINE_TIME"));
            // Ids are only positions in this result, numbered from 1 in join order.
            int ids = 1;
            foreach (var DevInfo in _statusList)
            {
                GpsStatus stat = DevInfo.row;
                GpsUser userInfo = DevInfo.row1;

                // Equipment is loaded one device at a time, so each row costs its own lookup.
                GpsEquipment gpsequ = new GpsEquipmentBll().LoadOrDefault(userInfo.macid);

                // GetModelSet returns null when no device type matches macname, and GetExtend then
                // leaves out the device-type items.
                var dat = GetModelSet(gpsequ.macname);
                int gpsSpeed = GetStatus(stat, userInfo);

                // The coordinates come from TrackManage.GetPoints for the requested map type and
                // language, not straight from the stored status.
                var gpsp = new TrackManage().GetPoints(stat,
                    mapType, language);
                getDeviceListDto itemsValue = new getDeviceListDto
                {
                    Id = ids++,
                    FullName = userInfo.fullName,
                    Macid = stat.Macid,
                    Sim = userInfo.sim,
                    Hearttime =( stat.HeartTime.ToString() != "" ? stat.HeartTime.ToString() : GetLanguage(language, "srun0")),
                    Lon = gpsp.Longitude,
                    Lat = gpsp.Latitude,
                    State = gpsSpeed,
                    Extend = GetExtend(stat, dat, language)
                };
                DeviceList.Add(itemsValue);
            }

            return DeviceList;
        }
        /// <summary>
        /// 获取离在线状态
        /// </summary>
        /// <param name="stat">设备状态</param>
        /// <param name="userInfo">设备用户</param>
        /// <returns>0、离线; 1、在线; 2.即将过期； 3.疑似关机</returns>
        private int GetStatus(GpsStatus stat, GpsUser userInfo)
        {
            // With no heartbeat the code returns 3 at once and computes no time differences.
            if (stat.HeartTime.ToString() == "") return 3;
            long serverTime = DateTime.UtcNow.GetTime();
            double heart_stime = getTimeDiffA(serverTime, stat.HeartTime.GetTime());
            double stopover_time = getTimeDiffA(serverTime, stat.UpdTime.GetTime());
            // getTimeDiffB gives -1 while blockdate is still in the future, so any value above -1
            // means the block date has been reached or passed.
            double endServerTimeCount = getTimeDiffB(serverTime, userInfo.blockdate.GetTime());
            // A missing speed becomes the -9 sentinel that onlineOfflineA tests first.
            var speed = stat.Speed.HasValue ? stat.Speed.Value : -9;
            return onlineOfflineA(heart_stime, speed, stopover_time, endServerTimeCount);
        }
        /// <summary>
        /// 在线离线判断
        /// <param name="heart_stime">服务器与设备通讯时间</param>
        /// <param name="speed">速度</param>
        /// <param name="stopover_time">停留时长</param>
        /// <param name="endServerTimeCount">到期时间</param>
        /// </summary>
        /// <returns>0、离线; 1、在线; 2.即将过期； 3.疑似关机</returns>
        public int onlineOfflineA(double heart_stime, double speed, double stopover_time, double endServerTimeCount)
        {
            // Order decides the result: a missing speed with an old heartbeat gives 3 even for an
            // expired device. Otherwise expiry gives 2, and an old heartbeat then gives 0. For
            // example, heart_stime 2000, speed 10 and endServerTimeCount -1 give 0, while
            // heart_stime 100 and endServerTimeCount 5 give 2.
            int maxSpeed = 80;
            int[] stopSpeed = new int[] { 3, 5 };
            int time = 1500;
            int stopover = 300;

            if (speed == -9 && heart_stime > time)
            {
                return 3;
            }
            else if (endServerTimeCount > -1)
            {
                return 2;
            }
            else if (heart_stime > time)
            {
                return 0;
            }
            else if (stopover < stopover_time)
            {
                return 1;
            }
            else if (speed >= 0 && speed < stopSpeed[1])
            {//静止	0<=speed<5
                return 1;
            }
            else if (speed >= stopSpeed[1] && speed <= maxSpeed)
            {//低速	5<=speed<=80
                return 1;
            }
            else if (speed > maxSpeed && speed <= maxSpeed * 1.5)
            {//超速	80<速度<=120
                return 1;
            }
            else if (speed > maxSpeed * 1.5)
            {//超高速	速度>120
                return 1;
            }
            else if (heart_stime <= time)
            {//在线
                return 1;
            }
            else
            {
                return 2;
            }

        }
        /// <summary>
        /// 获取与服务器客户端的时间差(心跳报文)
        ///  ps:大于当前服务器返回1 小于为正数
        /// </summary>
        /// <returns>成功返回时间差</returns>
        public double getTimeDiffA(long serverTime, long objTime)
        {
            // The long difference is divided by 1000 before it becomes a double, so the fraction
            // is cut off: 1999 gives 1. An object time later than serverTime gives 1 instead of a
            // negative value.
            long ServerObj = serverTime - objTime;
            return (ServerObj < 0 ? 1 : ServerObj / 1000);
        }
        /// <summary>
        /// 获取与服务器客户端的时间差(实时报文)
        ///  ps:大于当前服务器返回为正数 小于为负数
        /// </summary>
        /// <returns></returns>
        public double getTimeDiffB(long serverTime, long objTime)
        {
            // Same division as getTimeDiffA, but a future object time gives -1. A difference of 0
            // to 999 gives 0, which callers already count as reached.
            long ServerObj = serverTime - objTime;
            return (ServerObj < 0 ? -1 : ServerObj / 1000);
        }
        /// <summary>
        /// 获取机型设置
        /// </summary>
        /// <returns></returns>
        private GpsModel.GpsDeviceType GetModelSet(string macname)
        {
            // Returns the first device type whose Id equals macname, or null when there is none.
            // The repository is resolved again on every call.
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var deviceTypeString = repositoryFactory.CreateGpsDeviceType();
            var gpsDeviceType = deviceTypeString.Query().Where(o => o.Id == macname).FirstOrDefault();
            return gpsDeviceType;

        }
        private string GetLanguage(string language, string key)
        {
            return Raldatro.XMLSystem.XMLAPI.Lang.getHashByKey(language, key, false);
        }
        public string GetSignalType(GpsStatus stat, string lg)
        {
            StringBuilder StrExtend = new StringBuilder();

            // For LBS and Wifi the precision is appended in parentheses only when LPrecision is
            // above 0, for example LBS(<Precision label>15). Every other signal type, including an
            // unset one, is reported as GPS plus the BeiDou label.
            switch (stat.SignalType)
            {
                case SignalTypeEnum.LBS://2G基站
                    StrExtend.AppendFormat("LBS{0}", (stat.LPrecision > 0 ? string.Format("({0})", GetLanguage(lg, "Precision") + stat.LPrecision.ToString()) : ""));
                    break;
                case SignalTypeEnum.Wifi://WIFI
                    StrExtend.AppendFormat("WIFI{0}", (stat.LPrecision > 0 ? string.Format("({0})", GetLanguage(lg, "Precision") + stat.LPrecision.ToString()) : ""));
                    break;
                default://GPS模式（北斗）
                    StrExtend.AppendFormat("GPS+{0}", GetLanguage(lg, "BeiDou"));
                    break;
            }

            return StrExtend.ToString();
        }

        public string DiffTime(DateTime maxTime, DateTime minTime, string lg)
        {
            // Each unit is appended only when it is above zero, so 1 day, 0 hours and 5 minutes
            // give "1<day>5<Minute>". A span under one second, or a negative span, gives an empty
            // string.
            TimeSpan ts = maxTime.Subtract(minTime);
            StringBuilder timestr = new StringBuilder();
            if (ts.Days > 0)
            {
                timestr.AppendFormat("{0}{1}", ts.Days, GetLanguage(lg, "day"));

            }
            if (ts.Hours > 0)
            {
                timestr.AppendFormat("{0}{1}", ts.Hours, GetLanguage(lg, "Hour"));
            }
            if (ts.Minutes > 0)
            {
                timestr.AppendFormat("{0}{1}", ts.Minutes, GetLanguage(lg, "Minute"));
            }
            if (ts.Seconds > 0)
            {
                timestr.AppendFormat("{0}{1}", ts.Seconds, GetLanguage(lg, "second"));
            }
            return timestr.ToString();

        }
        public string GetExtend(GpsStatus stat, GpsModel.GpsDeviceType dat, string lg)
        {

            StringBuilder StrExtend = new StringBuilder();
            string alarmstatusopt = "";
            // The alarm status is OffLine when the heartbeat is missing or at least 25 minutes
            // old. Otherwise, when the last update is missing or at least 5 minutes old, it is
            // srun2 followed by the elapsed time.
            if (stat.HeartTime == null || DateTime.UtcNow.Subtract(stat.HeartTime.Value).TotalMinutes >= 25)
            {
                alarmstatusopt = GetLanguage(lg, "OffLine");
            }
            else
            {
                if (stat.UpdTime == null || DateTime.UtcNow.Subtract(stat.UpdTime.Value).TotalMinutes >= 5)
                {
                    // A missing update time is written back into stat.UpdTime as 1970-01-01, so
                    // the elapsed time is measured from that date.
                    if (stat.UpdTime == null) stat.UpdTime = DateTime.Parse("1970-01-01");
                    alarmstatusopt = string.Format("{0}({1})", GetLanguage(lg, "srun2"), DiffTime(DateTime.UtcNow, stat.UpdTime.Value, lg));
                }
            }
            // With no heartbeat the result is empty. Otherwise the alarm status always comes first
            // and the signal type always comes last.
            if (stat.HeartTime.ToString() == "") StrExtend = new StringBuilder();
            else
            {
                StrExtend.Append(string.Format("{0}:{1};", GetLanguage(lg, "alarmStatus"), alarmstatusopt));
                // Without a device type only the alarm status and the signal type are written.
                if (dat == null) return StrExtend.Append(string.Format("{0}:{1};", GetLanguage(lg, "SignalType"), GetSignalType(stat, lg))).ToString();

                double betteryV = stat.BetteryV == null ? 0 : stat.BetteryV.Value;
                // A null BetteryV also passes this test, because the lifted != comparison with 0
                // is true, and it prints as 0%.
                if (dat.BetteryVNumber > 0 && stat.BetteryV != 0)
                {
                    string str = "";
                    // Values above 100 are shown as volts and the rest as a percentage: 120
                    // becomes "120V" and 85 becomes "85%".
                    if (betteryV > 100)
                    {
                        str = string.Format("{0}V", betteryV);
                    }
                    else
                    {
                        str = string.Format("{0}%", betteryV);
                    }

                    StrExtend.Append(string.Format("{0}:{1};", GetLanguage(lg, "betteryV"), str));
                }

                int gpsCount = !stat.GpsCount.HasValue ? 0 : stat.GpsCount.Value;
                // Satellite count and GSM level appear only when the device type supports them and
                // the reading is nonzero.
                if (dat.GpsCountNumber > 0 && gpsCount != 0)
                {
                    StrExtend.Append(string.Format("{0}:{1};", GetLanguage(lg, "SatelliteNumber"), gpsCount));
                }
                int gsmLevel = !stat.GsmLevel.HasValue ? 0 : stat.GsmLevel.Value;
                if (dat.GsmLevelNumber > 0 && gsmLevel != 0)
                {
                    StrExtend.Append(string.Format("{0}:{1};", GetLanguage(lg, "gsmlevel"), gsmLevel));
                }
                bool accState = stat.AccState.HasValue ? stat.AccState.Value : false; //ACC门状态；0:开启；1:关闭
                // ACC is shown for any nonzero Acc flag, negative ones included, where the other
                // flags need a value above 0. A missing state reads as off.
                if (dat.Acc != 0)
                {
                    StrExtend.Append(string.Format("{0}:{1};", GetLanguage(lg, "ACCStatus"), accState ? GetLanguage(lg, "ACCOn") : GetLanguage(lg, "ACCOff")));
                }
                bool protectState = stat.ProtectState.HasValue ? stat.ProtectState.Value : false; //设防状态
                if (dat.Guard > 0)
                {
                    StrExtend.Append(string.Format("{0}:{1};", GetLanguage(lg, "guard"), protectState ? GetLanguage(lg, "guardOpt2") : GetLanguage(lg, "guardOpt1")));
                }

                bool oilState = stat.OilState.HasValue ? stat.OilState.Value : false; //油电状态

                if (dat.OilElec > 0)
                {
                    StrExtend.Append(string.Format("{0}:{1};", GetLanguage(lg, "oilElec"), oilState ? GetLanguage(lg, "oilOpt2") : GetLanguage(lg, "oilOpt1")));
                }
                bool Ds = stat.DoorState.HasValue ? stat.DoorState.Value : false; //车门状态；0:开启；1:关闭
                if (dat.Door > 0)
                {
                    // The door state reuses the ACCOn and ACCOff labels.
                    StrExtend.Append(string.Format("{0}:{1};", GetLanguage(lg, "door"), Ds ? GetLanguage(lg, "ACCOn") : GetLanguage(lg, "ACCOff")));
                }
                double _oil = stat.Oil == null ? 0 : stat.Oil.Value; //油量
                if (dat.OilNumber > 0 && _oil != 0)
                {
                    StrExtend.Append(string.Format("{0}:{1};", GetLanguage(lg, "oilNumber"), _oil));
                }
                double GpsWeight = stat.Weight == null ? 0 : stat.Weight.Value; //重量状态      
                if (dat.WeightNumber > 0 && GpsWeight != 0)
                {
                    StrExtend.Append(string.Format("{0}:{1};", GetLanguage(lg, "weightNumber"), GpsWeight));
                }
                if (dat.TempcNumber > 0 && stat.TempC.TrimNull() != "")
                {
                    // keyValue 温度；参数构成：XX.XX:XX.XX；正负号加两位整数部分加点加两位小数部分，有正负表示探头在外
                    StrExtend.Append(string.Format("{0}:{1};", GetLanguage(lg, "tempc"), stat.TempC));
                }
                double Voltage = stat.PowerV == null ? 0 : stat.PowerV.Value; //电压
                if (dat.PowerVNumber > 0 && Voltage != 0)
                {
                    StrExtend.Append(string.Format("{0}:{1};", GetLanguage(lg, "voltage"), Voltage));
                }
                // The signal type is appended last, as it is in the dat == null path.
                StrExtend.Append(string.Format("{0}:{1};", GetLanguage(lg, "SignalType"), GetSignalType(stat, lg)));
            }

            return StrExtend.ToString();
        }
    }
}
