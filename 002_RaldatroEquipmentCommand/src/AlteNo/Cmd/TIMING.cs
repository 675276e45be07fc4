/*
 * Builds a CMD frame carrying up to three report times, each normalised to four digits, and awaits
 * a reply matched on CONFIG.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 定时上传GPS
    /// </summary>
    class TIMING : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {
            var MacName = parameters.GetExtend("MacName");
            string text = null;
            // Empty items are dropped and the rest are left-padded with zeros, so 800,,1730
            // becomes 0800 and 1730. PadLeft never shortens an item longer than four characters.
            var param = parameters.Param.Data.Split(',');
            List<string> ts = new List<string>();
            param.ToList().ForEach(s =>
            {
                if (!string.IsNullOrEmpty(s))
                {
                    ts.Add(s.PadLeft(4, '0'));
                }
            });
            param = ts.ToArray();

            // The number of kept items picks one of three templates. They differ only in how many
            // times follow RM:1,2,3.
            if (param.Length == 1)
            {
                text = string.Format("*HQ,{0},CMD,{1},*SPJLX*P:123456*RM:1,2,3,{2}#", parameters.Macid, DateTime.Now.ToString("HHmmss"), param[0]);
            }
            if (param.Length == 2)
            {
                text = string.Format("*HQ,{0},CMD,{1},*SPJLX*P:123456*RM:1,2,3,{2},{3}#", parameters.Macid, DateTime.Now.ToString("HHmmss"), param[0], param[1]);
            }
            if (param.Length == 3)
            {
                text = string.Format("*HQ,{0},CMD,{1},*SPJLX*P:123456*RM:1,2,3,{2},{3},{4}#", parameters.Macid, DateTime.Now.ToString("HHmmss"), param[0], param[1], param[2]);
            }
            // With zero or more than three kept items, text is still null here, and
            // Encoding.ASCII.GetBytes then throws ArgumentNullException.
            var result = new CmdResultData();
            result.Data = Encoding.ASCII.GetBytes(text);
            result.CanReply = ReplyEnum.YES;
            result.RespondCode = Encoding.ASCII.GetBytes("CONFIG");
            return result;
        }
    }
}
