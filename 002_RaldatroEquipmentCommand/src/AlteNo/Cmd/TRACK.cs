/*
 * Builds an SLP frame from the device id, local HHmmss time and Param.Data unchanged. The value is
 * not split or range-checked, and the result awaits a reply matched on CONFIG.
 */
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 轨迹设置
    /// </summary>
    class TRACK : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var result = new CmdResultData();
            result.Data = Encoding.ASCII.GetBytes(string.Format("*HQ,{0},SLP,{1},{2}#", parameters.Macid, DateTime.Now.ToString("HHmmss"), parameters.Param.Data));
            result.CanReply = ReplyEnum.YES;
            result.RespondCode = Encoding.ASCII.GetBytes("CONFIG");
            return result;
        }
    }
}
