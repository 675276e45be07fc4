/*
 * Builds frames that take their bytes directly from the caller: PASSTHROUGH sends given text as
 * ASCII or hex-decoded bytes without awaiting a reply.
 */
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;
using System;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.PublicCmd
{
    class PASSTHROUGH : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            /*
             传入的参数 0x00,110,119,220,3330
             bit0:0或ACSII;1或HEX
            Data:需要发送的字符串
             */
            var arr = parameters.Param.Data.Trim().Replace("0x", "").Split(',');
            // Every 0x is stripped first, wherever it appears. The first field is then used only
            // as the mode flag, and the rest are re-joined with commas so commas in the payload
            // survive.
            string data = string.Join(",", arr.Skip(1));

            if (string.IsNullOrEmpty(data)) throw new ArgumentNullException("Data 不能为为空!");

            // Only a flag of exactly 0 selects ASCII; any other flag sends the payload through
            // AscStr.HexToBinary.
            return new CmdResultData()
            {
                Data = arr[0] == "0" ? System.Text.Encoding.ASCII.GetBytes(data) : AscStr.HexToBinary(data, true),
                CanReply = ReplyEnum.NO
            };
        }
    }

    /// <summary>
    /// 发送数据到设备
    /// </summary>
    class SendDataToDevice : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Ignores its parameters and returns four zero bytes.
            return new CmdResultData()
            {
                Data = new byte[4]
               ,
                CanReply = ReplyEnum.NO
            };
        }
    }
}
