/*
 * Builds the fixed AL02 LED status query for the device id. The parameter data is not read.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.BrisaRen.HYW
{
    class HYW_Query_LED_Status : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "AL02")
            };
        }
    }
}
