/*
 * Builds the alarm-clock command from the parameter list. Every item but the last is an H:M time,
 * and the last item is the enable flag.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.EquipmentCommand.GalnoVo.ZhengTang
{
    internal class ALARMCLOCKSET : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<string> time_list = parameters.Param.GetParams().ToList();
            string enable = time_list.Last();
            time_list.Remove(enable);

            List<string> newtimelist = new List<string>();
            foreach (var item in time_list)
            {
                if (string.IsNullOrEmpty(item))
                    continue;

                // Each time is split on ':' and both parts are padded to two digits, so "8:5"
                // becomes "0805". Empty items were skipped just above.
                var itmes = item.Split(':');
                newtimelist.Add(string.Format("{0}{1}", itmes[0].PadLeft(2, '0'), itmes[1].PadLeft(2, '0')));
            }
            string data = string.Format("Mode,1,{0},{1}#", string.Join(",", newtimelist), enable);//就算没有报警时间也要号的哈
            string macname = parameters.GetExtend("MacName");
            // CT-A7 and CT-A7W leave the enable flag out, for example "Mode,1,0805,1930#", and
            // expect reply code 0x15. Other names get "Mode,1,0805,1930,<enable>#" with no reply.
            if (macname == "CT-A7" || macname == "CT-A7W")
            {
                data = string.Format("Mode,1,{0}#", string.Join(",", newtimelist));
                return new CmdResultData
                {
                    Data = Assembles.Assemble(data),
                    CanReply = ReplyEnum.YES,
                    RespondCode = new byte[] { 0x15 }
                };
            }
            return new CmdResultData
            {
                Data = Assembles.Assemble(data),
                CanReply = ReplyEnum.NO
            };
        }
    }
}
