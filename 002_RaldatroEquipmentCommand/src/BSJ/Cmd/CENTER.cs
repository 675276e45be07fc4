/*
 * Builds a command that carries the parameter data as plain ASCII text "YG,ID:<data>#". Both
 * branches produce the same result whatever the MacName. The text is not wrapped by
 * Assembles.Assemble, expects no reply and uses 0x85 as its respond code.
 */
using System.Text;
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;

namespace Raldatro.EquipmentCommand.BSJ.Cmd
{
    class CENTER : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string macName = parameters.GetExtend("MacName");

            if (macName == "M7")
            {
                return new CmdResultData()
                {
                    CanReply = ReplyEnum.NO,
                    RespondCode = new byte[] { 0x85 },
                    Data = System.Text.Encoding.ASCII.GetBytes(string.Format("YG,ID:{0}#",parameters.Param.Data))
                };
            }

            else
            {
                return new CmdResultData()
                {
                    CanReply = ReplyEnum.NO,
                    RespondCode = new byte[] { 0x85 },
                    Data = System.Text.Encoding.ASCII.GetBytes(string.Format("YG,ID:{0}#", parameters.Param.Data))
                };
            }


        }
    }
}
