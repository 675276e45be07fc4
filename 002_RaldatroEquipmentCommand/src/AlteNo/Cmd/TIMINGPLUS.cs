using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 定时上报
    /// </summary>
    class TIMINGPLUS : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {
            // param keeps the raw values. p holds the non-empty fields, padded, and supplies both
            // the count and the values that go into the frame.
            var param = parameters.Param.Data.Split(',');
            string text = null;
            var p = parameters.Param.Data.Split(',');
            List<string> ts = new List<string>();
            p.ToList().ForEach(s =>
            {
                if (!string.IsNullOrEmpty(s))
                {
                    ts.Add(s.PadLeft(4, '0'));
                }
            });
            p = ts.ToArray();

            // The count and the values both come from p, so the padding reaches the frame.
            // Counts other than one or two leave text null, and GetBytes then throws.
            if (p.Length == 1)
            {
                text = string.Format("*HQ,{0},MD,{1},2,3,{2}#", parameters.Macid, DateTime.Now.ToString("HHmmss"), p[0]);
            }
            if (p.Length == 2)
            {
                text = string.Format("*HQ,{0},MD,{1},2,3,{2},{3}#", parameters.Macid, DateTime.Now.ToString("HHmmss"), p[0], p[1]);
            }
            var result = new CmdResultData();
            result.Data = Encoding.ASCII.GetBytes(text);
            result.CanReply = ReplyEnum.YES;
            result.RespondCode = Encoding.ASCII.GetBytes("CONFIG");
            return result;
        }
    }
}
