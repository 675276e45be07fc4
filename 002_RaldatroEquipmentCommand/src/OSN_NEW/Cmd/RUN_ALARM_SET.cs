/*
 * Turns "a,b" into "123456W1,<a as two digits><b>", so "5,30" gives "123456W1,0530".
 */
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.OSN_NEW.Cmd
{
    class RUN_ALARM_SET : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            string[] data = parameters.Param.Data.Split(',');
            string first = int.Parse(data[0]).ToString("D2");
            return new Data.CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(string.Format("123456{0},{1}{2}", "W1", first, data[1])),
                CanReply = Data.ReplyEnum.NO
            };
        }
    }
}
