/*
 * Packs four parameters into an FBT 0xEC payload: a byte, a scaled unsigned short, an 8-byte
 * GBK-encoded name, and another byte. The result expects no reply and carries two ExtData entries.
 */
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Exterd;
using System;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.FBT.Cmd
{
    class OPRERAER_EC : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> byteList = new List<byte>();

            var param = parameters.Param.GetParams();

            byte[] mRbyteName = new byte[8];
            byte[] mRbyteTemp = Encoding.GetEncoding("GBK").GetBytes(param[2]);

            // A name longer than 8 bytes is cut to 8. A shorter one keeps the zero bytes that the
            // new array starts with.
            Array.Copy(mRbyteTemp, 0, mRbyteName, 0, mRbyteTemp.Length > 8 ? 8 : mRbyteTemp.Length);

            byteList.Add(byte.Parse(param[0]));
            // The decimal times 100 is cast to ushort, so "12.34" gives 1234. A product above
            // 65535 makes the decimal conversion throw OverflowException.
            byteList.AddRange(((ushort)(decimal.Parse(param[1]) * 100)).ToBinary(littleEndian: false));
            byteList.AddRange(mRbyteName);
            byteList.Add(byte.Parse(param[3]));

            byte[] arrData = Assembles.Assemble(parameters.Macid, 0xEC, byteList);

            return new CmdResultData()
            {
                Data = arrData,
                CanReply = Data.ReplyEnum.NO,
                ExtData = new Dictionary<string, string>()
                {
                    { "Cache","30" },
                    {"IsRepeat","123" }
                }

            };
        }
    }
}
