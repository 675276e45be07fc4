/*
 * Turns two clock times into an SPOF frame that sends the on and off times as four digits each,
 * with no reply expected.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 定时开关
    /// </summary>
    class TIMEONOFF : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {
            // Each item is split on ':', and each part is padded to two digits and appended. So
            // 8:30 and 22:5 give 08302205, sent as 0830 and 2205. Fewer than four digits in total
            // makes Substring throw.
            var param = parameters.Param.GetParams();
            string time = "";
            foreach ( var ts in param)
            {
                var t = ts.Split(':');
                foreach (var tk in t)
                {
                    time += tk.PadLeft(2, '0');  //时分
                }
                
            }
            return new CmdResultData()
            {
                Data = Encoding.ASCII.GetBytes($"*HQ,{parameters.Macid},SPOF,{DateTime.Now.ToString("HHmmss")},{time.Substring(0, 4)},{time.Substring(4)}#"),
                CanReply = ReplyEnum.NO
            };
        }

    }
}
