/*
 * Builds a "time,HHMM,n#" GBK text command behind a 0x01 byte and sends it in message 0x8300 with
 * no reply expected.
 */
using System;
using System.Linq;
using System.Text;
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    class WAKEUP_TIME:CreateCommandAbstract
    {
        /// <summary>
        /// 指定起止时间段内进行唤醒设置
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            var s = parameters.Param.Data;
            string he = "";
            // The first field is split on colons and each part padded to two digits. For example,
            // "7:5,3" gives he "0705" and the command "time,0705,3#".
            foreach (var item in s.Split(',').First().Split(':'))
            {
                he = he + item.PadLeft(2, '0');
            }
            // The last comma field is used as-is. With a single field, that one string is both the
            // time and the last value.
            var i = s.Split(',').Last();
            var commandBytes = System.Text.Encoding.GetEncoding("GBK").GetBytes(string.Format("{0}{1},{2}#", "time,",he, i)).ToList();
            commandBytes.Insert(0, 0x01);

            CmdResultData cmd = new CmdResultData();
            cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x00 }, commandBytes);
            cmd.CanReply = ReplyEnum.NO;
            return cmd;
        }
    }
}
