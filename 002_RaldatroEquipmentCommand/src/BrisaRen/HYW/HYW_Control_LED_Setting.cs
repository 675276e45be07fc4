/*
 * Builds AL01 with the first two GetParams values joined straight after the code, with no
 * separator, as one string.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.BrisaRen.HYW
{
    class HYW_Control_LED_Setting : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string[] vs = parameters.Param.GetParams();
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, $"AL01{vs[0]}{vs[1]}")
            };
        }
    }
}
