/*
 * Builds the same S20 packet as CLOSERELAY but ending "1,0" instead of "1,2", stamped with UTC
 * HHmmss and marked as not expecting a reply.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.TianHe.Cmd
{
    class OPENRELAY : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var cmd = string.Format("*HQ,{0},S20,{1},1,0#", parameters.Macid, DateTime.UtcNow.ToString("HHmmss"));

            return new CmdResultData
            {
                CanReply = ReplyEnum.NO,
                Data = Encoding.ASCII.GetBytes(cmd)
            };
        }
    }
}
