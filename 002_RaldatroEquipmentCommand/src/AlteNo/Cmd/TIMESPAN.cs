using Raldatro.EquipmentCommand.Data;
using System;
using System.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    internal class TIMESPAN : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Splits on both ',' and ':', so "1,08:30" gives three parts.
            string[] strParams = parameters.Param.Data.Split(',', ':');
            for (var i = 0; i < strParams.Length; i++)
            {
                // Each part is passed through Command_019.GetValue with 2.
                strParams[i] = Command_019.GetValue(strParams[i], 2);
            }
            return new CmdResultData
            {
                CanReply = Data.ReplyEnum.YES,
                Data =Encoding.ASCII.GetBytes(  $"WT{ strParams[0]},{ strParams[1] + strParams[2]},{Assembles.GetTimeHHmm}")
            };

        }

    }
}
