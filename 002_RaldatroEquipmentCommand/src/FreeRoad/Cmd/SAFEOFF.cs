/*
 * Supplies the code "03000F", which CmdAbstract frames with the device id.
 */
namespace Raldatro.EquipmentCommand.FreeRoad.Cmd
{
    class SAFEOFF : CmdAbstract
    {
        public override string GetCmd()
        {
            return "03000F";
        }
    }
}
