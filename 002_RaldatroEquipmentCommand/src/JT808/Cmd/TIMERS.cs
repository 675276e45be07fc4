/*
 * Splits the caller's data on commas and places the first two fields after "C:" and "O:" in a
 * fixed "<SPBSJ*P:BSJGPS...>" text. The text is prefixed with 0x01 and framed under message ID
 * 0x81 0x03, and no RespondCode is set.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 定时定角度传输位置信息
    /// <Desc>
    ///     P：表示开始时间，格式为：YYMMDDhhmmss，全 0 表示关闭定时传输位置信息功能；
    ///     I：表示传输时间间隔，以 s 为单位；
    ///     C：表示传输方向角度变化量 ，如果为 0，表示按分包时长传输；
    ///     O：表示传输时间，以 s 为单位。
    /// </Desc>
    /// </summary>
    class TIMERS : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // The data needs at least two fields, or time[1] throws IndexOutOfRangeException.
            // "30,60" yields "<SPBSJ*P:BSJGPS*C:30*O:60>", and any further fields are ignored.
            var time = parameters.Param.Data.Split(',');
            List<byte> data = Encoding.GetEncoding("GBK").GetBytes(string.Format("<SPBSJ*P:BSJGPS*C:{0}*O:{1}>", time[0], time[1])).ToList();
            data.Insert(0, 0x01);

            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x03 }, data), CanReply = ReplyEnum.YES
            };
        }
    }
}
