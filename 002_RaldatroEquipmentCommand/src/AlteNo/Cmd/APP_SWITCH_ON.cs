/*
 * Builds the same S60 frame as APP_SWITCH_OFF but with the fixed parameter (shutdown,1), using
 * Assembles.GetTime and a three-byte RespondCode.
 */
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    class APP_SWITCH_ON : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            var swNum = parameters.Param.Data;
            string MacName = parameters.GetExtend("MacName");
            // Only Macid and the time vary between calls.
            return new Data.CmdResultData()
            {
                Data = Encoding.ASCII.GetBytes(string.Format("*HQ,{0},S60,{1},(shutdown,1)#", parameters.Macid, Assembles.GetTime)),
                CanReply = Data.ReplyEnum.YES,
                RespondCode = new byte[] { 0x53, 0x36, 0x30 }
            };
        }

    }
}
