/*
 * Lists a device's current fault codes grouped by vehicle system. Systems come from language
 * entries: obdcount gives their number, and each obd_sys_i is a comma list matched against each
 * code. Each code gets a system id and is counted per system, and a health score starts at 100 and
 * drops 10 per code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Report;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos.CarHardWare;
using Raldatro.LocationService.Dtos.report;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api.Report
{
    /// <summary>
    /// 获取当前故障码
    /// </summary>
    [VerifyAuth(true)]
    public class getCurCodeV3 : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getCurCodeV3; }
        }
        protected override object HandleRequest()
        {
            GetCurCodeV3Bll bll = new GetCurCodeV3Bll();
            string macid = GetParameters("macid");
            //获取支持系统数量
            int obdCount = int.Parse(lang("obdcount"));
            //匹配的系统
            Dictionary<int, List<string>> sysCode = new Dictionary<int, List<string>>();
            //系统统计
            var sysCodeCount = new Dictionary<int, int>();
            for (int i = 0; i < obdCount; i++)
            {
                // Split always yields at least one item, so element 0 exists, and it serves both
                // as a match pattern and as the system title below.
                string[] obd_sys = @lang("obd_sys_" + i).Split(',');
                sysCode[i] = new List<string>();
                foreach (var s in obd_sys)
                {
                    sysCode[i].Add(s);
                }
                sysCodeCount[i] = 0;
            }
            List<GetCurCodeV3_SystitleDto> titleList = new List<GetCurCodeV3_SystitleDto>();
            List<GetCurCodeV3_SysCurDecDto> obdCode = new List<GetCurCodeV3_SysCurDecDto>();
            GetCurCodeV3MaxDto obdData = bll.GetobdDatas(macid);
            int point = 100;
            if (obdData.rows != null)
            {
                // Each code costs ten points with no floor: 3 codes give 70, and 12 codes give
                // -20.
                point = point - (obdData.rows.Count() * 10);
                foreach (var dt in obdData.rows)
                {
                    String _sys = "";
                    // The break inside the match loop leaves only the inner foreach, so later
                    // systems are still tried and the last matching one in enumeration order wins.
                    foreach (var pair in sysCode)
                    {
                        if (pair.Value.Count == 0)
                        {
                            //其他系统
                            _sys = "9";
                            break;
                        }
                        foreach (var check in pair.Value)
                        {
                            // An empty code string skips the containment test and matches the
                            // first entry of every system, so it ends on the last system. An empty
                            // check entry matches every code, since IndexOf of an empty string is
                            // 0.
                            if (!string.IsNullOrEmpty(dt.ObdCodeStr) && dt.ObdCodeStr.IndexOf(check) < 0)
                            {
                                continue;
                            }
                            else
                            {
                                _sys = pair.Key + "";
                                break;
                            }
                        }
                    }
                    if (_sys == "")
                        _sys = "9";
                    // The increment needs the chosen id as a key in sysCodeCount, which holds only
                    // 0 through obdcount minus 1.
                    sysCodeCount[int.Parse(_sys)]++;
                    GetCurCodeV3_SysCurDecDto ob = new GetCurCodeV3_SysCurDecDto();
                    ob.sysId = _sys;
                    ob.obdcode = string.IsNullOrEmpty(dt.ObdCodeStr) ? "" : dt.ObdCodeStr;
                    ob.obdcodestr = string.IsNullOrEmpty(dt.ObdCodeStr) ? "" : dt.ObdCodeStr;
                    ob.obddescription = dt.GetDescr(LogingSession.language);
                    ob.obddescription_en = "";
                    obdCode.Add(ob);
                }
            }
            //系统标题
            foreach (var pair in sysCode)
            {
                GetCurCodeV3_SystitleDto s = new GetCurCodeV3_SystitleDto();
                s.sysId = pair.Key + "";
                s.obdTitle = string.IsNullOrEmpty(pair.Value[0]) ? "" : pair.Value[0];
                s.obdCount = sysCodeCount[pair.Key];
                titleList.Add(s);
            }
            return new
            {
                success = "true",
                title = "200",
                titlename = "",
                point = "",
                explain = "",
                data = obdCode.ToArray(),
                title_list = titleList.ToArray(),
                car_health = point,
                time = obdData.time
            };
        }
    }
}
