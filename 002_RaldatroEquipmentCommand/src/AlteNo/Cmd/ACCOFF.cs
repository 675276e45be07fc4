/*
 * Builds the ACCOFF command frame for a device as ASCII bytes. It stamps the local time as HHmmss
 * and appends the caller's Data after a space.
 */
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    class ACCOFF : CreateCommandAbstract
    {

        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            string MacName = parameters.GetExtend("MacName");
            // Every MacName takes the default branch. For example, Macid 123 at 14:05:09 with Data
            // 5 gives *HQ,123,CMD,140509,ACCOFF123456 5#.
            switch (MacName)
            {
                default:
                    return new Data.CmdResultData()
                    {
                        Data = Encoding.ASCII.GetBytes(string.Format(string.Format("*HQ,{0},CMD,{1},ACCOFF123456 {2}#",
                                   parameters.Macid, System.DateTime.Now.ToString("HHmmss"), parameters.Param.Data))),
                        CanReply = Data.ReplyEnum.YES,
                        RespondCode = new byte[] { 0x43, 0x4F, 0x4E, 0x46, 0x49, 0x47 }
                    };

            }
        }
    }

}
