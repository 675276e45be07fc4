/*
 * Builds a recording command from only the first item of GetParams, choosing the keyword by model:
 * "JT" for CT-ZT06W, "SOUND" for T300 and "LY" otherwise. GT310 alone sends its LY text as ASCII
 * bytes through the three-argument Assemble overload; the rest use the string overload. Every
 * branch sets code 21 and expects a reply.
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;
namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class TAPE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            //AT+BB,123123123123,LY,123456,param1#   录音指令格式
            //AT+BB,123123123123,LY,123456,param1#  取消录音指令格式
            //param1：0将取消已经发送的录音指令，对手表设备将立即停止录音
            var para = parameters.Param.GetParams()[0];
            // Items after the first are already dropped, so "30,OFF" is sent as "LY,30#" in the
            // default case.
            var MacName = parameters.GetExtend("MacName");
            //第3字节:LY
            //第4字节:LY,123456,param1,param2#     param1:录音时长(以秒为单位)        param2:噪音检测灵敏度(OFF或者1~4)                         
            if (MacName == "CT-ZT06W")
            {
                return new CmdResultData
                {
                    Data = Assembles.Assemble($"JT,{para}#"),
                    RespondCode = new byte[] { 21 },
                    CanReply = ReplyEnum.YES
                };
            }
            else if (MacName == "T300")
            {
                return new CmdResultData
                {
                    Data = Assembles.Assemble($"SOUND,{para}#"),
                    RespondCode = new byte[] { 21 },
                    CanReply = ReplyEnum.YES
                };
            }
            else if (MacName == "GT310")
            {
                return new CmdResultData
                {
                    Data = Assembles.Assemble(128, Encoding.ASCII.GetBytes($"LY,{para}#"), 0x01),
                    RespondCode = new byte[] { 21 },
                    CanReply=ReplyEnum.YES
                };
            }
            else
            {
                // The fallback covers null or unrecognised models. It matches GT310's text but not
                // its byte framing.
                return new CmdResultData
                {
                    Data = Assembles.Assemble($"LY,{para}#"),
                    RespondCode = new byte[]{21},
                    CanReply=ReplyEnum.YES//A6 06 00 02 00 4C 59 00 5D AC
                };
            }
        }
    }
}
