using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.YW.Cmd
{
    /// <summary>
    /// 闹钟设置，定时回传开关
    /// </summary>
    class ALARMCLOCKSET : CreateCommandAbstract
    {
        /// <summary>
        /// Builds an AT+GTGBC text command from a list of "H:M" times, each turned into four digits
        /// and joined with "+".
        /// </summary>
        public override CmdResultData Create(ParamData parameters)
        {
            var Model = parameters.GetExtend("MacName");
            //YW宇卫CL12
            if (Model == "CL10") Model = "cl10";
            List<string> paramList = parameters.Param.GetParams().ToList();
            var list = new List<string>();
            foreach (var item in paramList)
            {
                // Empty entries are skipped so they add no "+" separators.
                if (String.IsNullOrEmpty(item))
                {
                    continue;
                }
                // Each entry needs a ':' or timeArr[1] throws; "7:5" becomes "0705".
                var timeArr = item.Split(':');
                list.Add(String.Format("{0}{1}", timeArr[0].PadLeft(2, '0'), timeArr[1].PadLeft(2, '0')));
            }
            // Example: "7:5" and "18:30" give "0705+1830".
            var strParam= String.Join("+", list);
            string str = "AT+GTGBC=" + Model + ",,,,,,,,3,,,,,,0,,,,,,,,,11111111111111,,,,,,1234567*" + strParam + ",,,,FFFF$";
            return new CmdResultData
            {
                Data =  Encoding.ASCII.GetBytes(str)
            };
        }
    }

}
