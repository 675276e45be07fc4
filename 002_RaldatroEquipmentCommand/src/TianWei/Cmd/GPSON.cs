/*
 * Builds a fixed command frame: leading bytes, the ASCII text "CCC", then the order string "M0_1"
 * preceded by its length. The frame is passed with the device's Macid to Assembles.Assemble. Only
 * Macid is read from the parameters, and CanReply is NO.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.TianWei.Cmd
{
    /// <summary>
    /// GPS常开
    /// </summary>
    class GPSON : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {

            var order = "M0_1";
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
            // One length byte goes before the order: "M0_1" has four characters, giving 0x04.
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

        public GPSON()
        {

        }
    }
}
