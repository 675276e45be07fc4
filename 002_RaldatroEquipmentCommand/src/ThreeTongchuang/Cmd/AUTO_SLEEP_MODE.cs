/*
 * Wraps Param.Data as "mode,1,{data}" inside an SMS frame without setting CanReply, so a value of
 * 30 sends body "SMS,mode,1,30".
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class AUTO_SLEEP_MODE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var data = parameters.Param.Data;

            return new CmdResultData
            {
                Data = Assembles.Assemble(parameters.Macid, "SMS", string.Format("mode,1,{0}", data))
            };
        }
    }
}
