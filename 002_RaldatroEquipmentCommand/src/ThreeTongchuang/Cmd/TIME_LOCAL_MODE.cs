/*
 * Formats the SMS text "mode,2,<data>", so "60" gives "mode,2,60", and passes it with the Macid to
 * Assembles.Assemble.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class TIME_LOCAL_MODE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var data = parameters.Param.Data;

            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "SMS", string.Format("mode,2,{0}", data))

            };
        }
    }
}
