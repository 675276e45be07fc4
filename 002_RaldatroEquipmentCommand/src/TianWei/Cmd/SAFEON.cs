/*
 * Sends order "M2_1" in the shared M-order frame: fixed leading bytes, "CCC", a length byte and
 * the ASCII order. Assembles.Assemble wraps the frame with parameters.Macid, and no reply is
 * expected. SAFEOFF differs only in the order's last character.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.TianWei.Cmd
{
    class SAFEON : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {

            var order = "M2_1";
            /* 组数据 */
            List<byte> list = new List<byte>();
            list.Add(0xB3);
            list.Add(0x00);
            list.Add(0x05);
            list.Add(0x4D);
            list.Add(0x00);
            list.Add(0x03);
            list.AddRange(Encoding.ASCII.GetBytes("CCC"));
            list.Add(0x00);
            // Length byte: "M2_1" has four characters, giving 0x04.
            list.Add((byte)order.Length);
            list.AddRange(Encoding.ASCII.GetBytes(order));
            var data = Assembles.Assemble(parameters.Macid, list);

            var reData = new CmdResultData()
            {
                CanReply = ReplyEnum.NO,
                Data = data
            };

            return reData;
        }

        public SAFEON()
        {

        }
    }
}
