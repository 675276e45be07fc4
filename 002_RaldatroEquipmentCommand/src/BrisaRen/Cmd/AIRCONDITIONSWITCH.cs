/*
 * Passes the parameter string unchanged to Assembles.Assemble as the AV63 body for the device id.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    class AIRCONDITIONSWITCH : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "AV63", parameters.Param.Data)
            };
        }
    }
}
