/*
 * Sends a D1 packet with UTC HHmmss time, Param.Data as is and a fixed trailing 1, such as
 * "*HQ,123,D1,080509,{data},1#". CanReply is NO.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.TianHe.Cmd
{
    class CONTINUITYWORK : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var cmd = string.Format("*HQ,{0},D1,{1},{2},1#", parameters.Macid, DateTime.UtcNow.ToString("HHmmss"), parameters.Param.Data);

            return new CmdResultData
            {
                CanReply = ReplyEnum.NO,
                Data = Encoding.ASCII.GetBytes(cmd)
            };
        }
    }
}
