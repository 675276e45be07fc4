/*
 * Splits Param.Data on commas and formats the first two parts into "<SPBSJ*P:BSJGPS*W:1,a,b>". The
 * text is sent under 0x00 0x01 with no prefix byte, and a 0x00 0x01 reply is expected.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 周期上传设置-7
    /// </summary>
    class SETWEEK : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Fewer than two parts throws IndexOutOfRangeException; extra parts are ignored.
            var week = parameters.Param.Data.Split(',');

            var data = Encoding.GetEncoding("GBK").GetBytes(string.Format("<SPBSJ*P:BSJGPS*W:1,{0},{1}>", week[0], week[1])).ToList();

            CmdResultData cmd = new CmdResultData();
            cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x00, 0x01 }, data);
            cmd.CanReply = ReplyEnum.YES;
            cmd.RespondCode = new byte[] { 0x00, 0x01 };
            return cmd;
        }
    }
}
