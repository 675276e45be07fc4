/*
 * Builds the same 11-byte ZW command 0x04 as ALARMCLOCK from a short comma list, filling only the
 * first time slot plus fixed alarm bytes.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.ZW.Cmd
{
    /// <summary>
    /// 设置上报功能（设置工作模式，看向秒回复）[正威]
    /// </summary>
    internal class SETWEEK : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> Data = new List<byte>();

            string[] Param = parameters.Param.Data.Split(',');

            // Param.Data needs at least two comma-separated items; the first becomes 1 if it is
            // empty or over 30, and the second defaults to 12:00.
            if (Param[0] == "" || Convert.ToUInt32(Param[0]) > 30) Param[0] = "1";
            if (Param[1] == "") Param[1] = "12:00";

            string[] t = Param[1].Split(':');

            Data.Add(Convert.ToByte(Param[0]));
            Data.Add(Convert.ToByte(t[0]));
            Data.Add(Convert.ToByte(t[1]));

            // The remaining three slots get FF FF, the value ALARMCLOCK uses for an empty slot.
            Data.AddRange(new byte[] { 0XFF, 0XFF });//报警1
            Data.AddRange(new byte[] { 0XFF, 0XFF });//报警2
            Data.AddRange(new byte[] { 0XFF, 0XFF });//报警3

            Data.Add(10);//报警配置
            Data.Add(1);//声光设置

            CmdResultData r = new CmdResultData();
            r.CanReply = ReplyEnum.YES;
            r.RespondCode = new byte[] { 0X04 };
            r.Data = MOSAIC.Mosaic(parameters.Macid, 0x04, Data.ToArray());
            return r;
        }
    }
}
