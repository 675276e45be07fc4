/*
 * Builds the frame for command code 0xEA from the string parameters: the first becomes one byte,
 * each later one becomes a scaled unsigned integer in big-endian order, and the frame is marked as
 * expecting no reply.
 */
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Exterd;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.FBT.Cmd
{
    class OPRERAER_EA : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> byteList = new List<byte>();

            var param = parameters.Param.GetParams();

            for (int i = 0; i < param.Length; i++)
            {
                if (i == 0)
                {
                    // Values outside 0–255 make byte.Parse throw.
                    byteList.Add(byte.Parse(param[0]));
                    continue;
                }

                // Scales by 100 and truncates, so "12.345" becomes 1234; negative or too-large
                // values throw OverflowException in the cast.
                byteList.AddRange(((uint)(decimal.Parse(param[i]) * 100)).ToBinary(littleEndian: false));
            }

            byte[] arrData = Assembles.Assemble(parameters.Macid, 0xEA, byteList);

            return new CmdResultData()
            {
                Data = arrData,
                CanReply = Data.ReplyEnum.NO
            };
        }
    }
}
