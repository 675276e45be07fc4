/*
 * Dispatches on the first parameter to one of three command shapes, each expecting a reply with
 * code 0x15, and returns null for any other value.
 */
using System;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// 模式切换
    /// </summary>
    class MODESWITCH : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string[] paramStr = parameters.Param.GetParams();
            switch (paramStr[0])
            {
                // The second parameter is split on ':' and each part is passed through
                // AlteNo.Command_019.GetValue with 2. The first two resulting parts are then
                // joined with no separator into "MODE,1,<part0><part1>#".
                case "1"://定时定位模式
                    string[] day_time = paramStr[1].Split(new char[] { ':' });

                    for (int i = 0; i < day_time.Length; i++)
                    {
                        day_time[i] = AlteNo.Command_019.GetValue(day_time[i], 2);
                    }
                    return new CmdResultData()
                    {
                        CanReply=ReplyEnum.YES,
                        Data = Assembles.Assemble($"MODE,1,{day_time[0] + day_time[1]}#"),
                        RespondCode = new byte[] { 0x15 }
                    };
                // The second parameter is copied as-is into "MODE,2,<p1>#".
                case "2"://设置保持工作模式
                    return new CmdResultData()
                    {
                        CanReply=ReplyEnum.YES,
                        Data = Assembles.Assemble(string.Format("MODE,2,{0}#", paramStr[1])),
                        RespondCode = new byte[] { 0x15 },
                    };
                // The second parameter is parsed as an int, and values above 7 are rejected with
                // FormatException before anything is built; "5" gives "SETDAY,5#".
                case "3"://手动定位模式
                    if (int.Parse(paramStr[1]) > 7)
                        throw new FormatException("不得大于7天！");
                    return new CmdResultData()
                    {
                        CanReply=ReplyEnum.YES,
                        Data = Assembles.Assemble($"SETDAY,{paramStr[1]}#"),
                        RespondCode = new byte[] { 0x15 }
                    };
            }
            // Reached for any first parameter other than "1", "2" or "3", so callers receive null
            // rather than a command.
            return null;
        }
    }
}
