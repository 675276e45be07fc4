/*
 * Chooses the command text by device model. GW005A_L gets "LY,999#" through the string Assemble
 * overload, G28-L gets the same text as ASCII bytes through the 128/0x01 overload, and any other
 * model gets "BEGINTAPE#". All three branches expect a reply with respond code 0x15.
 */
using System.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class BEGINTAPE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string mac = parameters.GetExtend("MacName");
            if (mac == "GW005A_L")
            {
                return new CmdResultData()
                {
                    Data = Assembles.Assemble("LY,999#"),
                    RespondCode = new byte[] { 0x15 },
                    CanReply=ReplyEnum.YES
                };
            }
            else if (mac == "G28-L")
            {
                // Same text as the GW005A_L branch, but wrapped by the byte-array overload, as the
                // G410 and X9 branches in other commands also are.
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(128, Encoding.ASCII.GetBytes($"LY,999#"), 0x01),
                    RespondCode = new byte[] { 0x15 },
                    CanReply = ReplyEnum.YES
                };
            }
            else
            {
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(string.Format("BEGINTAPE#", parameters.Param.Data)),
                    RespondCode = new byte[] { 0x15 },
                    CanReply=ReplyEnum.YES
                };
            }
        }
    }
}
