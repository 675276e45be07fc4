/*
 * Builds a binary frame with code AP16 for this device id from a comma-separated list read as
 * name,number pairs. The frame always announces five groups, and missing groups are filled with
 * spaces so that up to five pairs take a fixed-size area when each value fits its field.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    class SETCUSTODY : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var dt = parameters.Param.Data.Split(',');

            List<byte> data = new List<byte>();

            // Remove below drops only the first byte equal to 41 from the assembled frame, so the
            // groups can be appended before the ')' that is added back at the end.
            data.AddRange(Assembles.Assemble(parameters.Macid, "AP16"));

            //就是去掉 [)] 
            data.Remove(41);
            //分组数暂时为5
            data.Add(Convert.ToByte(5));//5组
            for (int i = 0; i < dt.Length; i +=2)
            {
                // Each group is a length byte and the gb2312 name padded to 8 bytes, then a length
                // byte and the ASCII number padded to 20, so 30 bytes when both fit. For example,
                // "Ann,123" gives 3, "Ann" plus 5 spaces, 3, then "123" plus 17 spaces. An odd
                // item count makes dt[i+1] throw.
                List<byte> childs = new List<byte>();
                byte[] childStr = Encoding.GetEncoding("gb2312").GetBytes(dt[i]);
                childs.Add((byte)childStr.Length);
                childs.AddRange(GetLaterNumber(childStr,8));

                childs.Add((byte)dt[i+1].Length);
                childs.AddRange(GetLaterNumber(Encoding.ASCII.GetBytes(dt[i+1]), 20));
                data.AddRange(childs);
            }
            //if当前的组数小于5组，用空格代替
            if (dt.Length/2 != 5)
            {
                // Each missing pair adds 30 spaces, the size of a full group; with two pairs
                // given, three fillers of 30 bytes are added.
                for (int i = 0; i < 5 - dt.Length/2; i++)
                {
                   data.AddRange(GetLaterNumber(new byte[] { (byte)' ' }, 30));
                }
            }
            data.Add((byte)')');
            CmdResultData result = new CmdResultData();
            result.Data = data.ToArray();
            return result;
        }

        /// <summary>
        /// 获取末尾填充后的数据
        /// </summary>
        /// <param name="data">原始数据</param>
        /// <returns>补位数据流</returns>
        public static byte[] GetLaterNumber(byte[] data, int len)
        {
            // Copies the input and appends spaces up to len. Longer input is returned whole rather
            // than cut, so a field can exceed its width.
            List<byte> bytelist = new List<byte>(data);
            if (data.Length < len)
            {
                for (int i = 0; i < len-data.Length; i++)
                {
                    bytelist.Add((byte)' ');
                }

            }
            return bytelist.ToArray();
        }
    }
}
