/*
 * Sends "*HQ,macid,S20,HHmmss,1,2#" with UTC time; at 08:05:09 UTC with Macid "123" that is
 * "*HQ,123,S20,080509,1,2#".
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.TianHe.Cmd
{
    class CLOSERELAY : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var cmd = string.Format("*HQ,{0},S20,{1},1,2#", parameters.Macid, DateTime.UtcNow.ToString("HHmmss"));

            return new CmdResultData
            {
                CanReply = ReplyEnum.NO,
                Data = Encoding.ASCII.GetBytes(cmd)
            };
        }
    }
}
