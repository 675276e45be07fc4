/*
 * Builds a CMD frame whose command word is autocalib123456, followed by a space and the caller's
 * Data, with the local time as HHmmss.
 */
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    class ACCREMOVAL : CreateCommandAbstract
    {

        public override Data.CmdResultData Create(Data.ParamData parameters)
        {

            string MacName = parameters.GetExtend("MacName");
            // Every MacName falls to the default case. Unlike AUTOCALI, this frame carries a
            // parameter: Data 1 ends the frame with autocalib123456 1#.
            switch (MacName)
            {
                default:
                    return new Data.CmdResultData()
                    {
                        Data = Encoding.ASCII.GetBytes(string.Format(string.Format("*HQ,{0},CMD,{1},autocalib123456 {2}#",
                                   parameters.Macid, System.DateTime.Now.ToString("HHmmss"), parameters.Param.Data))),
                        CanReply = Data.ReplyEnum.YES,
                        RespondCode = new byte[] { 0x43, 0x4F, 0x4E, 0x46, 0x49, 0x47 }
                    };

            }
        }
    }

}
