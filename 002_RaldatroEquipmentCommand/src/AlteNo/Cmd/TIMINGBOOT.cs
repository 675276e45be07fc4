/*
 * Builds a WT command from a weekday value and an hour:minute time. It ends with
 * Assembles.GetTimeHHmm and has no # terminator.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 定时开机
    /// </summary>
    class TIMINGBOOT : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var param = parameters.Param.GetParams();
            var week = param[0];
            // Both the ASCII ':' and the full-width '：' split the time. A one-digit or empty hour
            // gets a leading 0, so 7:30 yields 0730, while minutes are not padded.
            var time = param[1].Split(":：".ToCharArray());
            if (time[0].Length <=1)
            {
                time[0] = $"0{time[0]}";
            }
            return new CmdResultData()
            {
                Data=Encoding.ASCII.GetBytes($"WT{week},{time[0]}{time[1]},{Assembles.GetTimeHHmm}")
            };
        }
    }
}
