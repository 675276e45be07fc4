/*
 * Builds the guardian-mode (scheduled upload) command by model. JT371 and the G410 and X9a–X9d
 * group both send "MODE,1,<data>,1,1,1#". The latter sends it as ASCII bytes through the
 * three-argument Assemble overload with an IsRepeat flag. Any other model sends "MODE,1,<data>#".
 * All branches set code 21 and request a reply.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// 监护模式（定时上传）
    /// </summary>
    class TIMINGMODE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var MacName = parameters.GetExtend("MacName");
            // The raw data is inserted unchanged in every branch. For JT371, data "08:30,10"
            // yields "MODE,1,08:30,10,1,1,1#"; for an unlisted model, "26" yields "MODE,1,26#".
            if (MacName == "JT371")
            {
                //AT+MODE,123456,param1,param2,param3,param4#          param1:第一次设置监护模式开始时间(格式hh:mm)       param2:发送数据的时间间隔(分钟为单位)       param3:发送数据的模式(0:GPS/1:GPS+LBS/2:WIFI+GPS)      param4:监护模式结束时间
                return new CmdResultData
                {
                    Data = Assembles.Assemble($"MODE,1,{parameters.Param.Data},1,1,1#"),
                    RespondCode = new byte[] { 21 },
                    CanReply = ReplyEnum.YES
                };
            }
            else if (MacName == "G410" || MacName == "X9a" || MacName == "X9b" || MacName == "X9c" || MacName == "X9d")
            {
                //A6 06 00 12 03 4D 4F 00 96 AB
                //AT+T037,123456789012,MODE,2,08:30
                var dic = new Dictionary<string, string>();
                dic["IsRepeat"] = "1";  //去重
                // This gives the same text as JT371; only the byte framing and ExtData differ.
                return new CmdResultData
                {
                    Data = Assembles.Assemble(128, Encoding.ASCII.GetBytes($"MODE,1,{parameters.Param.Data},1,1,1#"), 0x01),
                    RespondCode = new byte[] { 21 },
                    CanReply = ReplyEnum.YES,
                    ExtData = dic
                };
            }
            else
            {
                //AT+UTMD,123456789012,MODE,1,26#    //0~120(24)    监护模式，内容为用户设定的分钟数，不启动时填120
                return new CmdResultData
                {
                    Data = Assembles.Assemble($"MODE,1,{parameters.Param.Data}#"),
                    RespondCode = new byte[]{21},
                    CanReply = ReplyEnum.YES
                };
            }
        }
    }
}
