/*
 * Builds a text command from a two-field comma-separated parameter. It GBK-encodes the text behind
 * a leading 0x01 byte and frames it for the device with Assembles.Assemble under message ID 0x81
 * 0x03, with CanReply YES.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// URL改变（新）
    /// <remarks>
    /// 新：参数为SPBSJ*P:BSJGPS*T:DATA*A:WWW*N:0
    /// </remarks>
    /// </summary>
    class CHANGEIPNEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var tempData = parameters.Param.Data.Split(',');
            // Field 0 fills the T: slot and field 1 fills the N: slot, while A: is fixed. For
            // example, input "DATA,0" yields "<SPBSJ*P:BSJGPS*T:DATA*A:CMNET*N:0>". Fewer than two
            // fields makes tempData[1] throw.
            var content = Encoding.GetEncoding("GBK").GetBytes($"<SPBSJ*P:BSJGPS*T:{tempData[0]}*A:CMNET*N:{tempData[1]}>").ToList();
            content.Insert(0, 0X01);
            CmdResultData res = new CmdResultData();
            res.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x03 }, content);
            res.CanReply = ReplyEnum.YES;
            return res;
        }
    }
}
