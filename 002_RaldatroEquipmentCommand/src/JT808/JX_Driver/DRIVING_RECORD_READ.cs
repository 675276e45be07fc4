/*
 * Builds the outgoing frame for a driving-record read. The selector number in Param.Data picks
 * both the message type and the expected response code.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.JT808.JX_Driver
{
    /// <summary>
    /// 读取行驶记录
    /// </summary>
    class DRIVING_RECORD_READ : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Param.Data is parsed as a decimal number, so "3" gives 0x03. Text that is not a
            // number, or a value above 255, makes byte.Parse throw.
            byte Param_Data = byte.Parse(parameters.Param.Data);
            Dictionary<string, string> ext = new Dictionary<string, string>();
            ext.Add("IsRepeat", "123");//重发
            // Selectors 1 to 4 go in a 0x8706 body and are answered by 0x0706. Selector 5 sends
            // 0x8F01 with no body and waits for 0x0F01. Any other value returns null, so callers
            // must check for it.
            switch (Param_Data)
            {
                case 0x01:
                case 0x02:
                case 0x03:
                case 0x04:
                    return new CmdResultData
                    {
                        Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x87, 0x06 }, new byte[] { Param_Data }),
                        RespondCode = new byte[] { 0x07, 0x06 },
                        CanReply = Data.ReplyEnum.YES,
                        ExtData = ext,
                    };
                case 0x05:
                    return new CmdResultData
                    {
                        Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x8f, 0x01 }),
                        RespondCode = new byte[] { 0x0F, 0x01 },
                        CanReply = Data.ReplyEnum.YES,
                        ExtData = ext,
                    };
                default:
                    return null;
            }
        }
    }
}
