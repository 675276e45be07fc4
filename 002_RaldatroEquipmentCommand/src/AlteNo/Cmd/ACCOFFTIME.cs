/*
 * Builds an ACCOFF frame that carries two parameters. They come from a comma-separated Data string
 * and are written space-separated after the command word.
 */
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    class ACCOFFTIME : CreateCommandAbstract
    {

        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            
            string MacName = parameters.GetExtend("MacName");
            // Data needs at least two comma-separated parts or the val[1] access throws. For
            // example, Data 5,10 puts ACCOFF123456 5 10 into the frame.
            var val = parameters.Param.Data.Split(',');
            switch (MacName)
            {
                default:
                    return new Data.CmdResultData()
                    {
                        Data = Encoding.ASCII.GetBytes(string.Format(string.Format("*HQ,{0},CMD,{1},ACCOFF123456 {2} {3}#",
                                   parameters.Macid, System.DateTime.Now.ToString("HHmmss"), val[0], val[1]))),
                        CanReply = Data.ReplyEnum.YES,
                        RespondCode = new byte[] { 0x43, 0x4F, 0x4E, 0x46, 0x49, 0x47 }
                    };

            }
        }
    }

}
