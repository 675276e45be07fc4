/*
 * Builds a command-byte 0x42 frame whose five-byte payload is a mode byte followed by a four-byte
 * big-endian interval taken from the second parameter.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.GalteTix.Cmd
{
    /// <summary>
    /// 模式切换指令
    /// </summary>
    class MODESWITCH : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Used as is when the first parameter is not "1", "2" or "3", so the payload is then
            // five zero bytes.
            byte[] Modelsw = new byte[5];
            string[] param = parameters.Param.GetParams();
            switch (param[0])
            {
                case "1"://默认值
                    Modelsw = new byte[5] { 0x01, 0x00, 0x00, 0x00, 0x00 };
                    break;
                case "2"://快速节能模式
                    // Values up to 600 pass, which the message calls 10 minutes, so 600 itself is
                    // accepted here as well as in mode 3.
                    int i = int.Parse(param[1]);//如果大于10分钟超过范围
                    if (i > 600) { throw new FormatException("参数不得大于10分钟！"); }
                    List<byte> list = new List<byte>();
                    list.Add(0x02);
                    // With 300 the payload becomes 0x02 0x00 0x00 0x01 0x2C.
                    list.AddRange(IntToHexArray(i));
                    Modelsw = list.ToArray();
                    break;
                case "3"://常规节能模式 设置间隔10分钟以上
                    int a = int.Parse(param[1]);
                    // Values below 600 throw, so mode 3 accepts 600 and anything larger.
                    if (a < 600) { throw new FormatException("参数不得小于10分钟！"); }
                    List<byte> list1 = new List<byte>();
                    list1.Add(0x03);
                    list1.AddRange(IntToHexArray(a));
                    Modelsw = list1.ToArray();
                    break;
                default: break;
            }

            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, 0x42, Modelsw)
            };
        }
        /// <summary>
        /// int转4位byte数组
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] IntToHexArray(int data)
        {
            // Unlike the two-byte helpers in the interval commands, all four bytes are kept, high
            // byte first.
            byte[] length = BitConverter.GetBytes(data);//转4位byte数组
            if (BitConverter.IsLittleEndian)
                Array.Reverse(length);//反转byte位置
            return length;
        }
    }
}
