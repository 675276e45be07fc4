/*
 * Builds a reset command whose form depends on MacName. DW4G01 devices get the ASCII text "RESET#"
 * in a 0x3A frame that expects a reply with the ten-byte respondCode. Every other model gets a
 * bare 0x32 frame with no content and default reply settings. The respondCode list is built before
 * the branch, but only the DW4G01 result carries it.
 */
using System.Collections.Generic;
using System.Text;
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;

namespace Raldatro.EquipmentCommand.BSJ.Cmd
{
    class RESET : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string macName = parameters.GetExtend("MacName");

            List<byte> respondCode = new List<byte>();
            //数据应答
            respondCode.AddRange(new byte[] { 0x44, 0x45, 0x53, 0x4E, 0x01 });
            respondCode.Add(0x04);
            respondCode.Add(0x01);
            respondCode.Add(0x80);
            respondCode.Add(0x01);
            respondCode.Add(0x85);
            if (macName == "DW4G01")
            {
                byte[] byteResult = System.Text.Encoding.ASCII.GetBytes(string.Format("RESET#"));
                return new CmdResultData()
                {
                    CanReply = ReplyEnum.YES,
                    RespondCode = respondCode.ToArray(),
                    Data = Assembles.Assemble(parameters.Macid, 0x3A, byteResult)
                };
            }
            else
            {
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(parameters.Macid, 0x32)
                };
            }
        }
    }
}
