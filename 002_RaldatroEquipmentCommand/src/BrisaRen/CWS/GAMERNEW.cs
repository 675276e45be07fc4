/*
 * Builds a game command frame by hand: ASCII "(", the device id and AY01, then three raw bytes
 * from the comma-separated parameter, then 0x29.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.BrisaRen.CWS
{
    /// <summary>
    /// 比赛
    /// </summary>
    class GAMERNEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string[] temp = parameters.Param.Data.Split(',');

            List<byte> data = new List<byte>();
            // Input "3,10,20" gives bytes 3, 0, 30. The sum is cast to byte, so 200+100 wraps to
            // 44. A first value above 255 throws.
            byte[] d = new byte[3] { byte.Parse(temp[0]), 0x00, (byte)(int.Parse(temp[1]) + int.Parse(temp[2])) };
            data.AddRange(Encoding.ASCII.GetBytes($"({parameters.Macid}AY01"));
            data.AddRange(d);
            data.Add(0x29);

            return new CmdResultData()
            {
                Data = data.ToArray()
            };
        }
    }
}
