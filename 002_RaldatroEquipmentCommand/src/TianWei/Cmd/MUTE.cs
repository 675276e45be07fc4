/*
 * Uses the same frame layout as the other M-order builders, with order "M10_1": fixed leading
 * bytes, "CCC", then the length-prefixed order. Assembles.Assemble wraps it with parameters.Macid,
 * and the result is marked CanReply NO.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.TianWei.Cmd
{
    /// <summary>
    /// MUTE
    /// </summary>
    class MUTE : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {

            var order = "M10_1";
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
            // "M10_1" has five characters, so this length byte is 0x05, one more than for the
            // four-character orders.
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

        public MUTE()
        {

        }
    }
}
