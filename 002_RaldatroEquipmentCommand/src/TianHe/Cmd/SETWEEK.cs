/*
 * Builds "S520,M:0,1,X:{first},{second}#" from two comma parts, with colons stripped from the
 * second: "1,08:30" gives "S520,M:0,1,X:1,0830#".
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.TianHe.Cmd
{
    class SETWEEK : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var data = parameters.Param.Data.Split(',');

            string cmd = string.Format("S520,M:0,1,X:{0},{1}#", data[0], data[1].Replace(":", ""));

            return new CmdResultData
            {
                CanReply = ReplyEnum.NO,
                Data = Encoding.ASCII.GetBytes(cmd)
            };
        }
    }
}
