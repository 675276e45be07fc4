using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.YW.Cmd
{
    /// <summary>
    /// 设置省电休眠
    /// </summary>
    class POWERSAVINGMODENEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Needs at least three parameters; fewer makes the indexing throw.
            List< string> param = parameters.Param.GetParams().ToList();
            // Only the exact "CL10" is lowered; other MacName values pass through unchanged.
            var Model = parameters.GetExtend("MacName");
            //YW宇卫CL12
            if (Model == "CL10") Model = "cl10";
            // Colons are removed only from param[0], so "22:30" becomes "2230"; param[1] and
            // param[2] are inserted as given.
            string str = "AT+GTGBC=" + Model + ",,,,,,,,2,"+ param[0].Replace(":","") + ","+ param[1] + "," + param[2] + ",,,0,,,,,,,,,11111111111111,,,,,,,,,,FFFF$";
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(str),
                CanReply = ReplyEnum.NO
            };
        }
    }

}
