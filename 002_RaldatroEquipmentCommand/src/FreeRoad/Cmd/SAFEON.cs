/*
 * Supplies the code "03000E", which CmdAbstract frames with the device id.
 */
namespace Raldatro.EquipmentCommand.FreeRoad.Cmd
{
    class SAFEON : CmdAbstract
    {
        public override string GetCmd()
        {
            return "03000E";
        }
    }
}
