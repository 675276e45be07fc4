/*
 * Builds a 0x3A BSJ frame whose content is the upload interval converted by AscStr.HexToBinary
 * with width 2. Values below 3 throw ArgumentNullException, and non-numeric text makes
 * Convert.ToInt32 throw FormatException.
 */
using System;
using System.Collections.Generic;
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;

namespace Raldatro.EquipmentCommand.BSJ.Cmd
{
    class EXERCISEINTERVAL : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string d = parameters.Param.Data;
            if (Convert.ToInt32(d) < 3)
                throw new ArgumentNullException("上传间隔不得低于3秒！");

            List<byte> byteResult = new List<byte>();
            byteResult.AddRange(AscStr.HexToBinary(d, 2));
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, 0x3A, byteResult.ToArray())
            };
        }
    }
}
