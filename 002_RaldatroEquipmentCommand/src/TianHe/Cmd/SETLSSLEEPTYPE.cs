/*
 * Splits Param.Data on commas into the M and ST fields and left-pads ST to five digits: "2,30"
 * gives "S520,M:2,1,ST:00030#". Reading data[1] requires at least one comma, or an
 * IndexOutOfRangeException is thrown.
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.TianHe.Cmd
{
    class SETLSSLEEPTYPE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var data = parameters.Param.Data.Split(',');

            string cmd = string.Format("S520,M:{0},1,ST:{1}#", data[0], data[1].PadLeft(5, '0'));

            return new CmdResultData
            {
                CanReply = ReplyEnum.NO,
                Data = Encoding.ASCII.GetBytes(cmd)
            };
        }
    }
}
