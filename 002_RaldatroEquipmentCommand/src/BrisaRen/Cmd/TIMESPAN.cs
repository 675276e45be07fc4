/*
 * Expects "first,time": the first item is padded to two digits and the colons are removed from the
 * time, which is padded to four, so "5,8:30" becomes "050830".
 */
using System;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    class TIMESPAN : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {

            // Fewer than two items make dt[1] throw; items after the second are ignored.
            var dt = parameters.Param.Data.Split(',');
            string param = string.Format("{0}{1}", dt[0].PadLeft(2, '0'), dt[1].Replace(":","").PadLeft(4,'0'));

            return new CmdResultData
            {
                Data = Assembles.Assemble(parameters.Macid, "AR07", param),
                CanReply = ReplyEnum.NO,
            };
        }
    }
}
