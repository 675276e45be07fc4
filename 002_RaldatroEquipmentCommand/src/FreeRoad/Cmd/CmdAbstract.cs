/*
 * Base for FreeRoad commands with no content. Create passes the device id and the subclass's
 * GetCmd code to Assembles.Assemble and sets only Data.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.FreeRoad.Cmd
{
    abstract class CmdAbstract : CreateCommandAbstract
    {
        public abstract string GetCmd();

        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, GetCmd()),
            };
        }
    }
}
