/*
 * Builds the scheduled-work mode command, with the format chosen by MacName. GW005A and the
 * GW005A_L, GW005B and G29 group turn an "h:mm" time into digits after "MODE,2," or "SWMODE,2,".
 * The CT-A7 models and GS19 pass the data through after "MODE,3," or "Mode,3,". Any other model
 * expects a first time and an interval. Only the CT-A7 branch and the fallback request a reply.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Linq;
namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class REGULARLYWORK : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var MacName = parameters.GetExtend("MacName");
            if (MacName == "GW005A")
            {
                //MODE,1,8:30   当范围为一个数时，代表每天几点上传一次数据；
                var TimeStr = parameters.Param.Data.Replace(":", "");
                // Removing the colon from "8:30" leaves "830", which is padded to "0830"; "12:00"
                // becomes "1200" and is left alone. Only one zero is added, so "0:5" becomes just
                // "005".
                if (TimeStr.Length <= 3)
                {
                    TimeStr = "0" + TimeStr;
                }
                return new CmdResultData
                {
                    CanReply=ReplyEnum.NO,
                    Data = Assembles.Assemble($"MODE,2,{TimeStr}#")//MODE,3,360#  {min_time}为每隔多久上传数据，单位分钟；
                };
            }
            else if (MacName == "GW005A_L" || MacName == "GW005B" || MacName == "G29")
            {
                var TimeStr = parameters.Param.Data.Replace(":", "");
                // Same padding as the GW005A branch; only the "SWMODE" keyword differs.
                if (TimeStr.Length <= 3)
                {
                    TimeStr = "0" + TimeStr;
                }
                return new CmdResultData
                {
                    CanReply = ReplyEnum.NO,
                    Data = Assembles.Assemble($"SWMODE,2,{TimeStr}#")
                };
            }
            else
            {
                if (MacName == "CT-A7" | MacName == "CT-A7W")
                {
                    return new CmdResultData
                    {
                        Data = Assembles.Assemble($"MODE,3,{parameters.Param.Data}#"),
                        CanReply = ReplyEnum.YES,
                        RespondCode = new byte[]{21},
                    };
                }
                else if (MacName == "GS19")
                {
                    return new CmdResultData
                    {
                        Data = Assembles.Assemble($"Mode,3,{parameters.Param.Data}#"),
                        CanReply = ReplyEnum.NO,
                    };
                }
                else
                {
                    var datas = parameters.Param.Data.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);//数据格式是{first_time},{interval_time}
                    // An empty or comma-only parameter returns null instead of a command.
                    // Otherwise at least two entries are needed, since the payload uses datas[0]
                    // and datas[1], e.g. "8,30" gives "MODE,2,8,30#".
                    if (datas.Count() == 0)
                        return null;
                    else
                        return new CmdResultData
                        {
                            CanReply = ReplyEnum.YES,
                            Data = Assembles.Assemble($"MODE,2,{datas[0]},{datas[1]}#"),//数据格式是{first_time},{interval_time}，第一次定位时间和第二次定位时间之间的时间间隔：单位(分钟)
                            RespondCode = new byte[] { 21 }
                        };
                }
            }
        }
    }
}
