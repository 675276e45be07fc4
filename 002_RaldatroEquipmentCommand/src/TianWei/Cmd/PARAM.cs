/*
 * Builds a parameter request frame from four fixed bytes, which Assembles.Assemble wraps with
 * parameters.Macid. Unlike the M-order builders, it sets CanReply to YES and supplies a four-byte
 * RespondCode alongside the data.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.TianWei.Cmd
{
    /// <summary>
    /// 设备参数请求
    /// </summary>
    class PARAM : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {

            /* 组数据 */
            List<byte> list = new List<byte>();
            list.Add(0x01);
            list.Add(0x00);
            list.Add(0x03);
            list.Add(0x00);
            var data = Assembles.Assemble(parameters.Macid, list);

            var reData = new CmdResultData()
            {
                RespondCode = new byte[] { 0xB3, 0x00, 0x03, 0x00 },
                CanReply = ReplyEnum.YES,
                Data = data
            };

            return reData;
        }

        public PARAM()
        {

        }
    }
}
