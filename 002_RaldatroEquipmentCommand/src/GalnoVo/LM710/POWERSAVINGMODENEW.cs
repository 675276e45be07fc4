/*
 * Builds the power-saving mode command, choosing the wire format from the MacName extended
 * parameter.
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.GalnoVo.LM710
{
    internal class POWERSAVINGMODENEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string mac = parameters.GetExtend("MacName");
            // Only the exact name "X2" gets the framed "SWMODE,0,0#" form with reply code 0x15.
            // Any other value falls through to plain "*HQ,<Macid>,WKMD,1#" text with no reply.
            if (mac == "X2")
            {
                return new CmdResultData
                {
                    Data = Assembles.Assemble("SWMODE,0,0#"),
                    RespondCode = new byte[] { 0x15 },
                    CanReply = ReplyEnum.YES
                };
            }
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(string.Format("*HQ,{0},WKMD,1#", parameters.Macid)),
                CanReply = ReplyEnum.NO
            };
        }


    }
}
