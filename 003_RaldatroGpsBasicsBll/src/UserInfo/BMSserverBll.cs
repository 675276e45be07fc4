/*
 * Looks up a device's cached status by macid through GpsStatusBll.LoadOrDefault and returns values
 * from its TempData dictionary: the raw BMS battery data and settings strings, any value by key,
 * and a voltage history. Each method loads the status on its own, and no state is kept between
 * calls. The voltage method parses a stored list into a DTO, or falls back to the status's current
 * voltage and heartbeat time.
 */
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.GpsModel;
using Raldatro.Framework.Repositories;
using System.Drawing.Drawing2D;
using System.Web;
using Raldatro.Framework.FileStore;
using Raldatro.Framework.Log;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.CardManager.RemoteService;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    /// <summary>
    /// 电动车 BMS电池组数据解析
    /// </summary>
    public class BMSserverBll
    {

        /// <summary>
        /// 获取BMS,电池组数据解析数据
        /// </summary>
        public string RealTimeState(string macid)
        {
            GpsStatus statusEntity = new GpsStatusBll().LoadOrDefault(macid);
            string tempData = "";

            // When the key is absent, TryGetValue replaces the "" default with null, so this
            // method can return null.
            statusEntity.TempData.TryGetValue("BMS_DATA", out tempData);
            Logger.Error("macid = "+ macid + " result = "+ tempData.ToJson());
            return tempData;

        }
        /// <summary>
        /// 获取BMS电池组配置信息
        /// </summary>
        public string BmsSets(string macid)
        {
            GpsStatus statusEntity = new GpsStatusBll().LoadOrDefault(macid);
            string tempData = "";
            // As in RealTimeState, a missing key yields null, not "".
            statusEntity.TempData.TryGetValue("BMS_SETS", out tempData);
            return tempData;

        }
        /// <summary>
        /// N18+电压设置
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public VoltageListKBDto VoltageList(string macid)
        {
            GpsStatus statusEntity = new GpsStatusBll().LoadOrDefault(macid);
            string voltageList = "";
            statusEntity.TempData.TryGetValue("#_BetteryV_List", out voltageList);
            
            double currentVoltage = statusEntity.BetteryV.HasValue ? statusEntity.BetteryV.Value : 0;
            // Readings above 100 have 100 subtracted, e.g. 148.2 becomes 48.2.
            if (currentVoltage > 100)
            {
                currentVoltage = currentVoltage - 100;
            }
            List<VoltageListKB> data = new List<VoltageListKB>();
            if (!string.IsNullOrEmpty(voltageList))
            {
                // The stored value is a JSON array of "time|voltage" strings.
                List<string> volList = voltageList.ToObject<List<string>>();
               
                foreach (string item in volList)
                {
                    string[] items = item.Split('|').ToArray();
                    // The voltage is cut to one decimal without rounding: "48.37" gives 483.7,
                    // cast to 483, then 48.3.
                    data.Add(new VoltageListKB
                    { Time = long.Parse(items[0]), Voltage = (int)(double.Parse(items[1]) * 10) / 10d });
                }
                // The last entry is taken as the latest, so the current voltage and update time
                // come from the history, not from BetteryV.
                return new VoltageListKBDto { CurrentVoltage = data.Last().Voltage, UpdateTime = data.Last().Time, VoltageHistory = data };
            }
            // This fallback has no history; UpdateTime is the heartbeat time, or now when there is
            // none.
            return new VoltageListKBDto
            {
                CurrentVoltage = currentVoltage,
                UpdateTime = statusEntity.HeartTime == null ? Raldatro.LocationService.Infrastructure.Extend.GetTime(DateTime.Now) : Raldatro.LocationService.Infrastructure.Extend.GetTime(statusEntity.HeartTime.Value),
            };


        }
        /// <summary>
        /// 临时数据
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public string TemporaryData(string macid, string key)
        {
            string itemvalue = "";
            GpsStatus statusEntity = new GpsStatusBll().LoadOrDefault(macid);
            statusEntity.TempData.TryGetValue(key, out itemvalue);
            // Turns a missing key's null into "".
            if (string.IsNullOrEmpty(itemvalue)) return "";
            return itemvalue;
        }

    }
}
