/*
 * Passes the parameter string unchanged to Assembles.Assemble as the AR11 body for the device id.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    class BLUETOOTHMATH : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "AR11", parameters.Param.Data)
            };
        }
    }
}
