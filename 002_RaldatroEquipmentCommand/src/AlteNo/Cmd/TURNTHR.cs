/*
 * Builds a CMD frame with local HHmmss time whose text is turnthr123456, a space, then Param.Data,
 * so 30 gives turnthr123456 30. The reply is matched on CONFIG.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 拐弯角度设置
    /// </summary>
    class TURNTHR : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {
            var MacName = parameters.GetExtend("MacName");
            var resultData = new CmdResultData();
            resultData.Data = Encoding.ASCII.GetBytes(string.Format("*HQ,{0},CMD,{1},turnthr123456 {2}#", parameters.Macid, DateTime.Now.ToString("HHmmss"), parameters.Param.Data));
            resultData.CanReply = ReplyEnum.YES;
            resultData.RespondCode = Encoding.ASCII.GetBytes("CONFIG");
            return resultData;
        }
    }
}
