/*
 * Zero-pads the parameter data to three characters, so "5" yields "YG*D:005#". The text goes out
 * in a 0x3A frame that expects no reply, with 0x85 as the respond code.
 */
using System.Collections.Generic;
using System.Text;
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;

namespace Raldatro.EquipmentCommand.BSJ.Cmd
{
    class TIMINGTRACK : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> respondCode = new List<byte>();

            byte[] byteResult = System.Text.Encoding.ASCII.GetBytes(string.Format(string.Format("YG*D:{0}#", parameters.Param.Data.PadLeft(3, '0'))));

            return new CmdResultData()
            {
                CanReply = ReplyEnum.NO,
                RespondCode = new byte[] { 0x85 },
                Data = Assembles.Assemble(parameters.Macid, 0x3A, byteResult)
            };
        }
    }
}
