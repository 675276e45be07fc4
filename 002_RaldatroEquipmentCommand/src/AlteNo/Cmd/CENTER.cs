/*
 * Picks the frame layout for the platform number from the MacName extension. G200L gets a CMD text
 * command, eleven listed models get an S2 frame, and any other name falls back to an S71 frame
 * prefixed with the constructor's ManuId. Both named branches ask for a reply matched on CONFIG,
 * while the fallback leaves reply settings at their defaults.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 设置平台授权号码
    /// </summary>
    class CENTER : CreateCommandAbstract
    {
        private string ManuId { get; set; }

        public CENTER(string manuId)
        {
            ManuId = manuId;
        }

        /// <summary>
        /// 设置平台授权号码
        /// 参数：
        /// 11个数字
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            var MacName = parameters.GetExtend("MacName");
            switch (MacName)
            {
                // G200L wraps the number in a text command: centernum123456, a space, then
                // Param.Data. For example, 12345678901 yields centernum123456 12345678901.
                case "G200L":
                    var G200LresultData = new CmdResultData();
                    G200LresultData.Data = Encoding.ASCII.GetBytes($"*HQ,{parameters.Macid},CMD,{DateTime.Now.ToString("HHmmss")},centernum123456 {parameters.Param.Data}#");
                    G200LresultData.CanReply = ReplyEnum.YES;
                    G200LresultData.RespondCode = Encoding.ASCII.GetBytes("CONFIG");
                    return G200LresultData;
                case "G05":
                case "G05N":
                case "TK103B":
                case "G200":
                case "G01":
                case "G02":
                case "G02M":
                case "TK200A":
                case "VSL100":
                case "TK100":
                case "G200Plus":
                    // These eleven names share one S2 frame, with Param.Data placed right after
                    // the local HHmmss time.
                    var resultData = new CmdResultData();
                    resultData.Data = Encoding.ASCII.GetBytes($"*HQ,{parameters.Macid},S2,{DateTime.Now.ToString("HHmmss")},{parameters.Param.Data}#");
                    resultData.CanReply = ReplyEnum.YES;
                    resultData.RespondCode = Encoding.ASCII.GetBytes("CONFIG");
                    return resultData;
                // Unlisted names, including a null MacName, land here. This frame uses ManuId,
                // Assembles.GetTime instead of the local HHmmss string, and a fixed 01 field
                // before the number.
                default:
                    return new CmdResultData()
                    {
                        Data = Encoding.ASCII.GetBytes($"*{ManuId},{parameters.Macid},S71,{Assembles.GetTime},01,{parameters.Param.Data}#")
                    };
            }

        }
    }
}
