/*
 * Resolves device types by Id through a cache placed in front of the repository. It also builds
 * their command configuration from text files under CmdCfg in the application's base directory.
 * Get checks the cache pool, falls back to LoadOrDefault and caches what it finds. Both command
 * methods use Get to find the MacType and MacTypeId that name the per-type file. LoadOrDefault
 * returns a blank record with only the Id when the repository has none, so any non-empty id still
 * yields an object. GetDeviceType turns every record into a DeviceTypeDto.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Raldatro.Framework.ToolKit.Cache;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.GpsDeviceType
{
    /// <summary>
    /// 设备类型
    /// </summary>
    public class GpsDeviceTypeBll
    {
        /// <summary>
        /// 获取终端对应的指令
        /// </summary>
        /// <param name="macname"></param>
        /// <returns></returns>
        public string GetMacTypeByMacId(string macname)
        {
            // Combines the shared template CmdCfg/CmdTop.txt with the per-type file
            // CmdCfg/CmdType_{MacType}/{MacTypeId}.txt. Both are read with spaces, tabs and line
            // breaks removed, including any inside values. In the template, {0} becomes the
            // device-type Id and {1} becomes the per-type text, or "[]" when that file is missing.
            // For example, template A{0}B{1} with Id T1 and no per-type file gives AT1B[].
            string strMacType = string.Empty;
            string macTypeFile = string.Empty;
            try
            {
                GpsModel.GpsDeviceType gpsMacType = Get(macname);
                string filePath = string.Format("CmdCfg/CmdType_{0}/{1}.txt", gpsMacType.MacType, gpsMacType.MacTypeId);
                macTypeFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, filePath);
                string cmdTop = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CmdCfg/CmdTop.txt");
                string strCmdCfg = "[]";
                if (File.Exists(cmdTop))
                {
                    strMacType = File.ReadAllText(cmdTop, System.Text.Encoding.Default)
                        .Replace(" ", "").Replace("\n", "").Replace("\r", "").Replace("\t", "").Trim();
                }
                if (File.Exists(macTypeFile))
                {
                    strCmdCfg = File.ReadAllText(macTypeFile, System.Text.Encoding.Default)
                    .Replace(" ", "").Replace("\n", "").Replace("\r", "").Replace("\t", "").Trim();
                }
                // Without CmdTop.txt the result stays empty, whatever the per-type file holds.
                if (!string.IsNullOrEmpty(strMacType))
                {
                    strMacType = strMacType.Replace("{0}", gpsMacType.Id).Replace("{1}", strCmdCfg);
                }
            }
            catch (Exception ex)
            {
                // The error is logged with the macname and not rethrown. The return value is
                // whatever strMacType held at that point, which is empty if the failure came
                // before the template was read.
                Framework.Log.Logger.Error(string.Format("型号[{0}][{1}]", macname, ex.Message), ex);
            }
            return strMacType;
        }

        /// <summary>
        /// 获取终端对应的指令
        /// </summary>
        /// <param name="macname"></param>
        /// <returns></returns>
        public List<CommandInfo> GetMacTypeCmd(string macname)
        {
            // Returns an empty list when the per-type file is missing or holds only whitespace.
            // Otherwise the file's whitespace-stripped text becomes CommandInfo entries via the
            // ToObject extension.
            GpsModel.GpsDeviceType gpsMacType = Get(macname);
            string filePath = string.Format("CmdCfg/CmdType_{0}/{1}.txt", gpsMacType.MacType, gpsMacType.MacTypeId);
            var strCmdCfgs = new List<CommandInfo>();
            string macTypeFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, filePath);
            string strCmdCfg = string.Empty;
            if (System.IO.File.Exists(macTypeFile))
            {
                strCmdCfg = System.IO.File.ReadAllText(macTypeFile, System.Text.Encoding.Default)
                    .Replace(" ", "").Replace("\n", "").Replace("\r", "").Replace("\t", "").Trim();
                if (!string.IsNullOrEmpty(strCmdCfg))
                {
                    strCmdCfgs = strCmdCfg.ToObject<List<CommandInfo>>();
                }
            }
            return strCmdCfgs;
        }
        /// <summary>
        /// The shape that GetMacTypeCmd converts the command file into.
        /// </summary>
        public class CommandInfo
        {
            public int id
            {
                get;
                set;
            }

            public int Pid
            {
                get;
                set;
            }
            public string name
            {
                get;
                set;
            }
            public string order
            {
                get;
                set;
            }
        }

        /// <summary>
        /// 通过Id 查询GpsDeviceType  不存在的返回空白设备对象。
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public GpsModel.GpsDeviceType LoadOrDefault(string id)
        {
            // A null or empty id returns null; this is the only case in which callers such as Get
            // and SetDeviceTypeBll receive null.
            if (string.IsNullOrEmpty(id))
                return null;
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var deviceType = factory.CreateGpsDeviceType().Load(id);
            // A missing record is replaced by a new object with only Id set, and that object is
            // not saved here.
            return deviceType == null ? new GpsModel.GpsDeviceType { Id = id } : deviceType;
        }
        /// <summary>
        /// 通过Id 查询GpsDeviceType  不存在的返回空白设备对象。
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public List<GpsModel.GpsDeviceType> LoadOrDefault(string[] ids)
        {
            if (ids.Length == 0)
                return new List<GpsModel.GpsDeviceType>();
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var deviceTypes = factory.CreateGpsDeviceType().Load(ids).ToList();
            // Indexes the loaded list by each id's position. It relies on Load returning one entry
            // per id, in the same order, with null where nothing was found. Each such slot gets a
            // placeholder carrying ids[i].
            for (int i = 0; i < ids.Length; i++)
            {
                if (deviceTypes[i] == null)
                {
                    deviceTypes[i] = new GpsModel.GpsDeviceType { Id = ids[i] };
                }
            }
            return deviceTypes;
        }

        /// <summary>
        /// 通过终端类型对应的ID 查询GpsDeviceType 带全局缓存
        /// </summary>
        /// <param name="macname"></param>
        /// <returns></returns>
        public GpsModel.GpsDeviceType Get(string macname)
        {
            // A cache hit returns without touching the repository. On a miss, the record or its
            // blank placeholder is stored under its Id, so unknown ids are cached as placeholders
            // too. A null or empty macname is never cached.
            var cachePool = new CacheTntityExpirePool<GpsModel.GpsDeviceType>();
            var deviceType = cachePool.Get(macname);
            if (deviceType != null)
                return deviceType;
            deviceType = LoadOrDefault(macname);
            if (deviceType != null)
            {
                cachePool.Set(deviceType.Id, deviceType, 177d);
            }
            return deviceType;
        }

        /// <summary>
        /// 通过账套数据库查询可用设备类型
        /// </summary>
        /// <returns></returns>
        public List<DeviceTypeDto> GetDeviceType()
        {
            List<DeviceTypeDto> deviceTypes = new List<DeviceTypeDto>();
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateGpsDeviceType();
            var list = repository.Query().OrderBy(row => row.Id).ToList();
            foreach (var item in list)
            {
                // Pressure is the only computed field: 1 when Id equals "XYTP" ignoring case (for
                // example "xytp"), otherwise 0.
                var Pressure=0;
                if (item.Id.ToUpper() == "XYTP")
                    Pressure = 1;
                // Same field mapping as GetUserTypesBll.GetDeviceType, plus Pressure and ExtData.
                deviceTypes.Add(new DeviceTypeDto
                {
                    Id = item.Id,
                    name = item.Id,
                    WeightNumber = item.WeightNumber,
                    MilNumber = item.MilNumber,
                    OilNumber = item.OilNumber,
                    LatlngNumber = item.LatlngNumber,
                    TempcNumber = item.TempcNumber,
                    BetteryVNumber = item.BetteryVNumber,
                    GpsCountNumber = item.GpsCountNumber,
                    PowerVNumber = item.PowerVNumber,
                    GsmLevelNumber = item.GsmLevelNumber,
                    Door = item.Door,
                    Acc = item.Acc,
                    Sim = item.Sim,
                    Guard = item.Guard,
                    OilElec = item.OilElec,
                    Charger = item.Charger,
                    Rental = item.Rental == true,
                    MacType = item.MacType,
                    Clockwise = item.Clockwise,
                    Vehicle = item.Vehicle,
                    Lockcnt = item.Lockcnt,
                    TimeZone = item.TimeZone,
                    HeightNumber = item.HeightNumber,
                    IsOBDDevice = item.IsOBDDevice,
                    Describe = item.Describe,
                    Stroke = item.Stroke,
                    Photo = item.Photo,
                    Cmd = item.Cmd,
                    Money = (int)item.Money,
                    SignalType = item.SignalType,
                    MacTypeId = item.MacTypeId,
                    SaveWifiData = item.SaveWifiData,
                    SaveLbsData = item.SaveLbsData,
                    CanFilter = item.CanFilter,
                    CanExplainLBS = item.CanExplainLBS,
                    CanSaveHisState = Convert.ToInt32(item.CanSaveHisState),
                    Video = item.Video,
                    Pressure = Pressure,
                    ExtData=item.ExtData
                });
            }
            return deviceTypes;
        }
    }
}
