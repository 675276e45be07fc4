/*
 * Supplies the code "040004", which CmdAbstract frames with the device id.
 */
namespace Raldatro.EquipmentCommand.FreeRoad.Cmd
{
    class CALLCAR : CmdAbstract
    {
        public override string GetCmd()
        {
            return "040004";
        }
    }
}
