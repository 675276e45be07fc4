/*
 * Resolves a device model's configuration by macname and builds command data from text files under
 * CmdCfg in the application base directory. Get looks in the expiring cache first, then loads from
 * the repository and caches the result. GetMacTypeByMacId fills the CmdTop.txt template with the
 * model's Id and the contents of the per-model file CmdType_{MacType}/{MacTypeId}.txt.
 * GetMacTypeCmd parses that same per-model file into a list of CommandInfo. Both strip every
 * space, tab and line break from the file text, including those inside string values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Raldatro.FastTransaction.Data;
using Raldatro.Framework.Log;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.GpsModel;
using Newtonsoft.Json.Linq;
using System.IO;

namespace Raldatro.GpsBasicsBll.UserSort
{
    using GpsDeviceType = Raldatro.GpsModel.GpsDeviceType;
    /// <summary>
    /// 获取设备类型命令
    /// </summary>
    public class GetDevice_TypeBll
    {
        public string GetMacTypeByMacId(string macname)
        {
            string CmdCfg = string.Empty; //公共命令
            try
            {

                // If no model is found, dereferencing it below throws. The catch then returns
                // CmdCfg, which is still an empty string.
                var deviceType = Get(macname);//得到这个型号的配置
                string RunCmdPath = string.Format("CmdCfg/CmdType_{0}/{1}.txt", deviceType.MacType, deviceType.MacTypeId);
                string RunCmdPath2 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, RunCmdPath);

                string RunCmdCfgPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CmdCfg/CmdTop.txt");
                // When the per-model file is missing, "[]" is substituted for {1}.
                string str = "[]";
                if (File.Exists(RunCmdCfgPath))
                {
                    CmdCfg = File.ReadAllText(RunCmdCfgPath, System.Text.Encoding.Default).Replace(" ", "").Replace("\n", "").Replace("\r", "").Replace("\t", "").Trim();
                }

                if (File.Exists(RunCmdPath2))
                {
                    str = File.ReadAllText(RunCmdPath2, System.Text.Encoding.Default)
                        .Replace(" ", "").Replace("\n", "").Replace("\r", "").Replace("\t", "").Trim();
                }
                Logger.Debug(RunCmdPath2);
                if (!string.IsNullOrEmpty(CmdCfg))
                {
                    // Placeholders are replaced literally rather than with string.Format, so the
                    // other braces in the JSON text are left untouched.
                    CmdCfg = CmdCfg.Replace("{0}", deviceType.Id).Replace("{1}", str);
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged with the macname, and the method returns CmdCfg as it
                // stood at that moment.
                Logger.Error(string.Format("型号[{0}][{1}]", macname, ex.Message), ex);
            }
            return CmdCfg;
        }

        public List<CommandInfo> GetMacTypeCmd(string macname)
        {
            // There is no try block here, so a missing model throws to the caller.
            var deviceType = Get(macname);//得到这个型号的配置
            string RunCmdPath = string.Format("CmdCfg/CmdType_{0}/{1}.txt", deviceType.MacType, deviceType.MacTypeId);
            List<CommandInfo> outCmdList = new List<CommandInfo>();
            string RunCmdPath2 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, RunCmdPath);
            string str = string.Empty;
            if (File.Exists(RunCmdPath2))
            {
                str = File.ReadAllText(RunCmdPath2, System.Text.Encoding.Default)
                    .Replace(" ", "").Replace("\n", "").Replace("\r", "").Replace("\t", "").Trim();
                // A missing or empty file gives an empty list rather than null.
                if (!string.IsNullOrEmpty(str))
                {
                    outCmdList = str.ToObject<List<CommandInfo>>();
                }
            }
            return outCmdList;
        }

        /// <summary>
        /// 获取型号配置
        /// </summary>
        /// <param name="macname"></param>
        /// <returns></returns>
        public GpsDeviceType Get(string macname)
        {
            GpsDeviceType deviceType = null;
            var ctep = new Raldatro.Framework.ToolKit.Cache.CacheTntityExpirePool<GpsDeviceType>();
            // The lookup key is macname.
            deviceType = ctep.Get(macname);
            if (deviceType != null)
                return deviceType;

            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            Raldatro.Framework.Infrastructure.IRepository<GpsDeviceType, string> deviceRepository = factory.CreateGpsDeviceType();

            deviceType = deviceRepository.Load(macname);
            if (deviceType != null)
            {
                // Load uses macname as the key, so the Id stored here matches the key used for the
                // cache lookup.
                ctep.Set(deviceType.Id, deviceType, 177);
            }
            return deviceType;
        }

        public class CommandInfo
        { 
            public int id { get; set; }
            public int Pid { get; set; }
            public string name { get; set; }
            public string order { get; set; }
        }
    }
}
