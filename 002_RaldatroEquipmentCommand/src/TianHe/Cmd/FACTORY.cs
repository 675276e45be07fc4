/*
 * Sends an S25 packet that carries only the Macid and the UTC HHmmss time,
 * "*HQ,{Macid},S25,{time}#", marked as not expecting a reply.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.TianHe.Cmd
{
    class FACTORY : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var cmd = string.Format("*HQ,{0},S25,{1}#", parameters.Macid, DateTime.UtcNow.ToString("HHmmss"));

            return new CmdResultData
            {
                CanReply = ReplyEnum.NO,
                Data = Encoding.ASCII.GetBytes(cmd)
            };
        }
    }
}
