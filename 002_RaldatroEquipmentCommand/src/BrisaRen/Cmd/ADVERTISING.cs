/*
 * Builds an advertising frame: ASCII "(", the device id and the first parameter as command code, a
 * text payload for AQ01 and AQ03 only, then 0x29.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    //Return binary array
    class ADVERTISING : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            if (parameters.Param == null)
                throw new ArgumentNullException("parameters.Data 应为 StringData");
            var vs = parameters.Param.GetParams();

            List<byte> list = new List<byte>();

            list.AddRange(Encoding.ASCII.GetBytes($"({parameters.Macid}"+vs[0]));//气泡文字指令

            //是否为气泡指令
            switch (vs[0].ToUpper())
            {
                case "AQ01":
                case "AQ03":
                    var strBytes = Encoding.GetEncoding("gb2312").GetBytes(vs[1]);//出去的编码

                    // The length is the GB2312 byte count, not the character count, as four
                    // lowercase hex digits: 10 bytes gives "000a".
                    list.AddRange(Encoding.ASCII.GetBytes(strBytes.Length.ToString("x4")));//字符串长度

                    list.AddRange(strBytes);
                    break;
            }
            //结束标志
            list.Add(0x29);

            return new CmdResultData()
            {
                Data = list.ToArray()
            };
        }
    }
}
