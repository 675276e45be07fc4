/*
 * Builds the autocalib CMD frame with no parameter: head, Macid, local time as HHmmss, and the
 * command word closed by #.
 */
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    class AUTOCALI : CreateCommandAbstract
    {

        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            string MacName = parameters.GetExtend("MacName");
            // All devices take the default case. For example, Macid 42 at 06:30:00 gives
            // *HQ,42,CMD,063000,autocalib123456#.
            switch (MacName)
            {
                default:
                    return new Data.CmdResultData()
                    {
                        Data = Encoding.ASCII.GetBytes(string.Format(string.Format("*HQ,{0},CMD,{1},autocalib123456#",
                                   parameters.Macid, System.DateTime.Now.ToString("HHmmss")))),
                        CanReply = Data.ReplyEnum.YES,
                        RespondCode = new byte[] { 0x43, 0x4F, 0x4E, 0x46, 0x49, 0x47 }
                    };

            }
        }
    }

}
