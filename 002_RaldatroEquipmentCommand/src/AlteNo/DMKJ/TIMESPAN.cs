/*
 * Builds an S70 frame from Data holding an ON time and an ST value. For example, 8:30,1 gives
 * ON:0830,OFF:2300,ST:1, and OFF is always 2300.
 */
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.DMKJ
{
    class TIMESPAN : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            // Colons are removed before the split, and the ON time is then padded to four digits.
            var array = parameters.Param.Data.Replace(":", "").Split(',');
            string result = string.Format("*HQ,{0},S70,{1},ON:{2},OFF:2300,ST:{3}#",
                parameters.Macid, DateTime.Now.ToString("HHmmss"), array[0].PadLeft(4, '0'), array[1]);

            return new Data.CmdResultData()
            {
                Data = Encoding.ASCII.GetBytes(result)
            };
        }
    }
}
