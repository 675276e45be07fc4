/*
 * Chooses the command text by model in the same pattern as BEGINTAPE, with a value of 0. GW005A_L
 * gets "LY,0#" via the string overload, G28-L gets it as ASCII bytes through the 128/0x01
 * overload, and other models get "ENDTAPE#". Every branch expects a reply with code 0x15.
 */
using System.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class ENDTAPE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string mac = parameters.GetExtend("MacName");
            if(mac== "GW005A_L")
            {
                return new CmdResultData()
                {
                    Data = Assembles.Assemble($"LY,0#"),
                    RespondCode = new byte[] { 0x15 },
                    CanReply=ReplyEnum.YES
                };
            }
            else if(mac== "G28-L")
            {
                // The byte overload takes the ASCII-encoded text plus 128 and 0x01, matching the
                // G28-L branch of BEGINTAPE.
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(128, Encoding.ASCII.GetBytes($"LY,0#"), 0x01),
                    RespondCode = new byte[] { 0x15 },
                    CanReply = ReplyEnum.YES
                };
            }
            else
            {
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(string.Format("ENDTAPE#", parameters.Param.Data)),
                    RespondCode = new byte[] { 0x15 },
                    CanReply=ReplyEnum.YES
                };
            }
        }
    }
}
