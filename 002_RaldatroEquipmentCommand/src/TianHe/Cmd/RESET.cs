/*
 * Sends an R1 packet with only the Macid and UTC HHmmss time, such as "*HQ,123,R1,080509#", with
 * CanReply NO.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.TianHe.Cmd
{
    class RESET : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var cmd = string.Format("*HQ,{0},R1,{1}#", parameters.Macid, DateTime.UtcNow.ToString("HHmmss"));

            return new CmdResultData
            {
                CanReply = ReplyEnum.NO,
                Data = Encoding.ASCII.GetBytes(cmd)
            };
        }
    }
}
