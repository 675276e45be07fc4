/*
 * Builds a packet with command 0x39 and no content, using the OSN packet format.
 */
namespace Raldatro.EquipmentCommand.OSN.Cmd
{
    class CLOSERELAY : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            return new Data.CmdResultData
            {
                Data = Assembles.Assemble(parameters.Macid, 0x39)
            };
        }
    }
}
