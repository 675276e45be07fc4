using Raldatro.GpsBasicsBll.Report;
using Raldatro.LocationService.Dtos.AppBlue;
using Raldatro.LocationService.Infrastructure;
using Raldatro.XMLSystem;
using System.Linq;

namespace Raldatro.GpsBasicsBll.AppBlue
{
    /// <summary>
    /// 旧版APP：车辆当前故障码
    /// </summary>
    public class GetCurCodeOldBll
    {
        /// <summary>
        /// GetCurCodeV3Bll读出的当前故障码，说明按语言取
        /// </summary>
        public string GetCurCodeOld(string macid, string lang)
        {
            var data = new GetCurCodeV3Bll().GetobdDatas(macid);
            var rows = (data.rows ?? new System.Collections.Generic.List<GpsModel.States.ObdFaultCode>()).Select(row => new GetCurCodeOldDto
            {
                obdcode = row.Id.ToString(),
                obdcodestr = row.ObdCodeStr,
                obddescription = row.GetDescr(lang)
            }).ToList();
            return RaldatroKit.Lib.Json.JsonHelper.simpleJsonOut(true, XMLAPI.langs(lang, "successQuery"), 0, rows.ToJson());
        }
    }
}
