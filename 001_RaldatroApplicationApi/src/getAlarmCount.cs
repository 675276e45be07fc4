/*
 * Returns alarm counts per classification for one device. It parses the comma-separated classify
 * codes, asks GetAlarmCountBll for counts, and converts keys and values to strings. Any exception
 * is logged and reported with a "false" flag instead of "true".
 */
using Raldatro.Application.Api;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.Framework.Log;
using Raldatro.GpsBasicsBll.Alarm;
using Raldatro.LocationService.Dtos.AlarmDtos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 获取各个类型告警的数量
    /// </summary>
    [VerifyAttribute.VerifyAuth]
    public class getAlarmCount : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getAlarmCount; }
        }

        protected override object HandleRequest()
        {
            Dictionary<string, string> dicCounts = new Dictionary<string, string>();
            try
            {
                var getAlarmCountBll = new GetAlarmCountBll();

                string macid = GetParameters("macid");
                string[] classifyStrs = GetParameters("classify").Split(',');
                List<int> classifys = new List<int>();
                foreach (var item in classifyStrs)
                {
                    // int.Parse throws on any empty or non-numeric entry, such as the middle of
                    // "1,,3", which sends control to the catch block.
                    classifys.Add(int.Parse(item));
                }
                var dic = getAlarmCountBll.GetAlarmCount(macid, classifys.ToArray());
                foreach (var item in dic)
                {
                    dicCounts.Add(item.Key.ToString(), item.Value.ToString());
                }

            }
            catch (Exception e){
                Logger.Info(e.ToString(),e);
                // On failure the dictionary still holds whatever pairs were copied before the
                // exception, often none.
                return new DataInfo<string, Dictionary<string, string>>("false", dicCounts);
            }
            return new DataInfo<string, Dictionary<string, string>>("true", dicCounts);
        }
    }
}
