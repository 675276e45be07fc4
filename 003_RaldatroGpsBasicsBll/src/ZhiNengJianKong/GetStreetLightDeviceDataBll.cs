/*
 * Reads a device's status to build display data for two device types. GetStreetLightDeviceData
 * combines battery voltage, protect state and oil state with the current fault codes from
 * GetCurCodeBll. GetLightControlDeviceData reads LED status and frequency from the status's
 * TempData dictionary. Every value is returned as a string, with an empty string or "0" standing
 * for a value that is not present.
 */
using Raldatro.GpsBasicsBll.Command;
using Raldatro.GpsBasicsBll.CarHardWare;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos.CarHardWare;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsBasicsBll.Report;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.ZhiNengJianKong
{
    /// <summary>
    /// Result of GetStreetLightDeviceData; nullable status values arrive here as their text or as
    /// an empty string.
    /// </summary>
    public class StreetLightDeviceData
    {
        public string BetteryV { get; set; }
        /// <summary>
        /// GetStreetLightDeviceData always sets this to an empty string.
        /// </summary>
        public string BetteryA { get; set; }
        public List<GetCurCodeDto> obdCodeList { get; set; }
        public string ProtectState { get; set; }
        public string OilState { get; set; }
    }

    /// <summary>
    /// Result of GetLightControlDeviceData; LedStatus and LedFrequency fall back to "0" when
    /// TempData lacks them.
    /// </summary>
    public class LightControlDeviceData
    {
        /// <summary>
        /// 设备报警状态(true,已报警，false解除报警),为null不支持
        /// </summary>
        public string ProtectState { get; set; }
        /// <summary>
        /// 设备灯状态
        /// </summary>
        public string LedStatus { get; set; }
        /// <summary>
        /// 灯闪烁频次，为0时，不支持
        /// </summary>
        public string LedFrequency { get; set; }
    }

    /// <summary>
    /// 获取设备数据
    /// </summary>
    public class GetStreetLightDeviceDataBll
    {
        /// <summary>
        /// 获取路灯设备数据
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="lan"></param>
        /// <returns></returns>
        public StreetLightDeviceData GetStreetLightDeviceData(string macid ,string lan)
        {
            GpsStatus bean = new GpsStatusBll().LoadOrDefault(macid);
            // The lan argument is passed through to GetCurCodeBll for the fault-code list.
            var obdCodeList = new GetCurCodeBll().GetCurCode(macid, lan);//获取小故障码
            // Nullable fields become their ToString text when they have a value and an empty
            // string when they are null.
            return new StreetLightDeviceData()
            {
                BetteryV = bean.BetteryV.HasValue ? bean.BetteryV.ToString() : "",
                BetteryA = "",
                obdCodeList = obdCodeList,
                ProtectState = bean.ProtectState.HasValue ? bean.ProtectState.ToString() : "",
                OilState = bean.OilState.HasValue ? bean.OilState.ToString() : "",
            };
        }
        /// <summary>
        /// 获取路灯设备数据
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public LightControlDeviceData GetLightControlDeviceData(string macid)
        {
            GpsStatus bean = new GpsStatusBll().LoadOrDefault(macid);
            string semicolonsProtectState = "0";
            // TryGetValue sets its out value to null when the key is absent, so the default "0"
            // has to be reassigned here; a null TempData takes the same path.
            if (bean.TempData == null || !bean.TempData.TryGetValue("LedStatus", out semicolonsProtectState))
            {
                semicolonsProtectState = "0";
            }
            string semicolons = "0";
            // LedFrequency uses the same fallback to "0".
            if (bean.TempData == null || !bean.TempData.TryGetValue("LedFrequency", out semicolons))
            {
                semicolons = "0";
            }
            // ProtectState uses an empty string, not "0", when the status has no value.
            return new LightControlDeviceData()
            {
                LedStatus = semicolonsProtectState,
                LedFrequency = semicolons,
                ProtectState = bean.ProtectState.HasValue ? bean.ProtectState.ToString() : "",
            };
        }
    }
}
