/*
 * Builds an FBT 0x07 frame from Param.Data that expects reply code 0x08. The text is split into
 * ';' groups, and each "number,hex" group adds a byte followed by the hex part converted by
 * AscStr.HexToBinary.
 */
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Exterd;
using Raldatro.EquipmentCommand.Text;
using System;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.FBT.Cmd
{
    class OPRERAER_SET : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> byteList = new List<byte>();

            var temp = parameters.Param.Data.Split(';');

            for (int i = 0; i < temp.Length; i++)
            {
                // For "1,0A;2,FF" this runs twice. A trailing ';' leaves an empty group, and its
                // byte.Parse throws.
                var params1 = temp[i].Split(',');

                byteList.Add(byte.Parse(params1[0]));
                byteList.AddRange(AscStr.HexToBinary(params1[1], true));
            }

            byte[] arrData = Assembles.Assemble(parameters.Macid, 0X07, byteList);

            CmdResultData obj = new CmdResultData();

            obj.Data = arrData;
            obj.CanReply = Data.ReplyEnum.YES;
            obj.RespondCode = new byte[] { 0x08 };

            return obj;
        }
    }
}
