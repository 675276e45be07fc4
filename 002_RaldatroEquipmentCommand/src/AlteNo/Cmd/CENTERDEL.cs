/*
 * Builds the centernum command. The MacName extension value decides whether it is sent as a full
 * CMD frame or as a bare command word.
 */
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    class CENTERDEL : CreateCommandAbstract
    {

        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            string MacName = parameters.GetExtend("MacName");
            switch (MacName)
            {
                // G200L gets the framed form with Macid, local HHmmss time and the shared six-byte
                // RespondCode, e.g. *HQ,5,CMD,101010,centernum123456#.
                case "G200L":
                    return new Data.CmdResultData()
                    {
                        Data = Encoding.ASCII.GetBytes(string.Format(string.Format("*HQ,{0},CMD,{1},centernum123456#",
                                parameters.Macid, System.DateTime.Now.ToString("HHmmss")))),
                        CanReply = Data.ReplyEnum.YES,
                        RespondCode = new byte[] { 0x43, 0x4F, 0x4E, 0x46, 0x49, 0x47 }
                    };
                default:
                    // Every other model receives only the text centernum123456, with no head,
                    // Macid, time or # terminator. AK6 differs from the rest only in setting
                    // CanReply to NO.
                    switch (MacName)
                    {
                        case "AK6":
                            return new Data.CmdResultData()
                            {
                                Data = Encoding.ASCII.GetBytes("centernum123456"),
                                CanReply = Data.ReplyEnum.NO
                            };
                        default:
                            return new Data.CmdResultData
                            {
                                Data = Encoding.ASCII.GetBytes("centernum123456")
                            };
                    }
            }
        }
    }

}
