using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.TianHe.Cmd
{
    class CENTER : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // The time field uses UTC HHmmss, unlike the Alteno commands, which use local time.
            var cmd = string.Format("*HQ,{0},R8,{1},{2}#", parameters.Macid, DateTime.UtcNow.ToString("HHmmss"), parameters.Param.Data);

            return new CmdResultData
            {
                CanReply = ReplyEnum.NO,
                Data = Encoding.ASCII.GetBytes(cmd)
            };
        }
    }
}
