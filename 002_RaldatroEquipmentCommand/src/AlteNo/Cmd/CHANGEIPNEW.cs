/*
 * Builds an S23 frame from Macid, the local time as HHmmss and the raw Data string. It is marked
 * repliable with the shared six-byte RespondCode.
 */
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    class CHANGEIPNEW : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            // Data is inserted verbatim, so any commas in it become frame field separators.
            return new Data.CmdResultData()
            {
                Data = Encoding.ASCII.GetBytes(string.Format("*HQ,{0},S23,{1},{2}#",
                        parameters.Macid, System.DateTime.Now.ToString("HHmmss"), parameters.Param.Data)),
                CanReply = Data.ReplyEnum.YES,
                RespondCode = new byte[] { 0x43, 0x4F, 0x4E, 0x46, 0x49, 0x47 }
            };

        }
    }
}
