/*
 * Builds the dormancy command body from comma-separated text and wraps it with the command bytes
 * 0x00 0x85. A first field of 1 or 2 is sent as that single byte, and any other value sends the
 * second field, a distance from 0 to 5, with the top bit set.
 */
using System;
using System.Collections.Generic;
using Raldatro.EquipmentCommand;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.Cityeasy.Cmd
{
    class TRACKINGDORMANCY : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string[] data = Convert.ToString(parameters.Param.Data).Split(',');
            List<byte> list = new List<byte>();
            if (Convert.ToInt32(data[0]) == 1 || Convert.ToInt32(data[0]) == 2)//静态
            {
                list.Add(Convert.ToByte(data[0]));
            }
            else
            {
                //目标距离
                //范围0~5
                //预留最高位1（动态）
                byte a = Convert.ToByte(data[1]);
                // The byte conversion already rejects negative text, so this check only excludes
                // values above 5.
                if (a > 5)
                    throw new ArgumentNullException("参数不能大于5且不可是负数！");

                // For "3,4" the byte is 4|0x80 = 0x84, and the first field is not sent in this
                // case.
                list.Add(Convert.ToByte(a | 0x80));

            }
            CmdResultData cmdResult = new CmdResultData();
            cmdResult.Data = Assembles.Assemble(new byte[] { 0x00, 0x85 }, list.ToArray());
            return cmdResult;
        }
    }
}
