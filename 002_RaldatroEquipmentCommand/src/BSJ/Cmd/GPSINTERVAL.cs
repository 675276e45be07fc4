/*
 * Builds an interval command. M7 devices get the text "YG,IT:<data>#" in a 0x3A frame that expects
 * no reply. Every other model gets a 0x70 frame whose content is a binary interval taken from the
 * parameter list.
 */
using System.Collections.Generic;
using System.Text;
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;

namespace Raldatro.EquipmentCommand.BSJ.Cmd
{
    class GPSINTERVAL : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string macName = parameters.GetExtend("MacName");

            if (macName == "M7")
            {
                byte[] writes = System.Text.Encoding.ASCII.GetBytes(string.Format(string.Format("YG,IT:{0}#" ,parameters.Param.Data)));
                return new CmdResultData()
                {
                    CanReply = ReplyEnum.NO,
                    RespondCode = new byte[] { 0x85 },
                    Data = Assembles.Assemble(parameters.Macid, 0x3A, writes)
                };
            }
            else
            {
                string[] pps = parameters.Param.GetParams();

                List<byte> byteResult = new List<byte>();
                // The first parameter selects the width that AscStr.HexToBinary uses for the
                // second: 1 when it is 1, and 2 for any other number. int.Parse throws on
                // non-numeric text.
                if (int.Parse(pps[0]) == 1)
                {
                    byteResult.AddRange(AscStr.HexToBinary(pps[1], 1));
                }
                else
                {
                    byteResult.AddRange(AscStr.HexToBinary(pps[1], 2));
                }

                return new CmdResultData()
                {
                    Data = Assembles.Assemble(parameters.Macid, 0x70, byteResult.ToArray())
                };
            }

          
        }
    }
}
