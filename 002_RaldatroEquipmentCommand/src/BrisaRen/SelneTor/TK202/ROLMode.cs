/*
 * Sends the fixed AR12 frame with body 2 for the device id. The parameter data is not read.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.BrisaRen.SelneTor.TK202
{
    class ROLMode : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "AR12", "2")
            };
        }
    }
}
