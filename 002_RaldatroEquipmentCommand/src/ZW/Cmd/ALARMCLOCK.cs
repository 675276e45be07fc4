/*
 * Builds the ZW alarm-clock command 0x04 from a leading byte, four hh:mm slots, an alarm byte and
 * a sound-light byte, framed by MOSAIC with reply code 0x04.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.ZW.Cmd
{
    /// <summary>
    /// 闹钟报警功能设置[正威]
    /// </summary>
    internal class ALARMCLOCK : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> Data = new List<byte>();

            // At least seven parameters are needed; fewer throw IndexOutOfRangeException, which
            // CommandFactory does not catch.
            string[] param = parameters.Param.GetParams();

            Data.Add(byte.Parse(param[0]));
            //闹钟时间

            int i = 1;
            // For slots 1 to 4, an empty slot becomes FF FF and 08:30 becomes bytes 8 and 30, so a
            // successful payload is 11 bytes.
            while (i < 5)
            {
                if (param[i] == "")
                {
                    Data.AddRange(new byte[] { 0XFF, 0XFF });
                }
                else
                {
                    string[] t = param[i].Split(':');
                    Data.Add(Convert.ToByte(t[0]));
                    Data.Add(Convert.ToByte(t[1]));
                }
                i++;
            }

            Data.Add(byte.Parse(param[5]));//报警设置
            Data.Add(byte.Parse(param[6]));//声光设置

            CmdResultData a = new CmdResultData();
            a.CanReply = ReplyEnum.YES;
            a.RespondCode = new byte[] { 0X04 };
            a.Data = MOSAIC.Mosaic(parameters.Macid, 0x04, Data.ToArray());
            return a;
        }
    }
}
