/*
 * Sends the fixed code AQZ1 with no payload to the device in parameters.Macid.
 */
namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    class PARAM : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            return new Data.CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "AQZ1")
            };
        }
    }
}
