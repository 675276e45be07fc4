/*
 * Builds the command that sets the terminal's maximum vibration value: payload 1 followed by the
 * value, under code 0x00 0x0F. It expects a reply but sets no RespondCode.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.EquipmentCommand.MKT.Cmd
{
    /// <summary>
    /// 设置终端震动最大值
    /// </summary>
    class VIBRATION : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(ParamData parameters)
        {
            // Convert.ToByte throws for text outside 0 to 255, such as "300".
            List<byte> datas = new List<byte>(new byte[] { 1, Convert.ToByte(parameters.Param.Data) });
            Data.CmdResultData re = new Data.CmdResultData();
            re.CanReply = Data.ReplyEnum.YES;
            re.Data = Raldatro.EquipmentCommand.MKT.Assembles.Assemble(parameters.Macid, new byte[] { 0x00, 0x0F }, datas.ToArray());
            return re;
        }
    }
}
