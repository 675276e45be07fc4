/*
 * Sends an SDB frame whose settings are the fixed values after the time. Only the device id and
 * local HHmmss time vary between calls, and the reply is matched on CONFIG.
 */
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 出厂设置
    /// </summary>
    class STANDARD : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {
            var cmdResult = new CmdResultData();
            cmdResult.Data = Encoding.ASCII.GetBytes(string.Format("*HQ,{0},SDB,{1},3,5,60,3,1,1#", parameters.Macid, DateTime.Now.ToString("HHmmss")));
            cmdResult.CanReply = ReplyEnum.YES;
            cmdResult.RespondCode = Encoding.ASCII.GetBytes("CONFIG");
            return cmdResult;
        }
    }
}
