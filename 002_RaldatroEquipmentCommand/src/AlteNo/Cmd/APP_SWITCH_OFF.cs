/*
 * Builds an S60 frame carrying the fixed parameter (shutdown,0), timestamped by Assembles.GetTime
 * and paired with a three-byte RespondCode.
 */
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    class APP_SWITCH_OFF : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            var swNum = parameters.Param.Data;
            string MacName = parameters.GetExtend("MacName");
            // Only Macid and the time vary in the bytes sent.
            return new Data.CmdResultData()
            {
                Data = Encoding.ASCII.GetBytes(string.Format("*HQ,{0},S60,{1},(shutdown,0)#", parameters.Macid, Assembles.GetTime)),
                CanReply = Data.ReplyEnum.YES,
                RespondCode = new byte[] { 0x53, 0x36, 0x30 }
            };
        }

    }
}
