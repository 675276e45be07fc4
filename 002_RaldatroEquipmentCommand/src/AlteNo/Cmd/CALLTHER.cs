/*
 * Builds a tracker CMD frame with no parameter from Macid and the local time as HHmmss. It is
 * marked repliable and carries the shared six-byte RespondCode.
 */
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    class CALLTHER : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {

            return new Data.CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(string.Format("*HQ,{0},CMD,{1},tracker123456#",
                parameters.Macid, System.DateTime.Now.ToString("HHmmss"))),
                CanReply = Data.ReplyEnum.YES,
                RespondCode = new byte[] { 0x43, 0x4F, 0x4E, 0x46, 0x49, 0x47 }
            };
        }
    }
}
