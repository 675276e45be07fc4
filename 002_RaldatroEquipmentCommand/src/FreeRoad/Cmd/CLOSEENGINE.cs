/*
 * Supplies the code "040003", which CmdAbstract frames with the device id.
 */
namespace Raldatro.EquipmentCommand.FreeRoad.Cmd
{
    class CLOSEENGINE : CmdAbstract
    {
        public override string GetCmd()
        {
            return "040003";
        }
    }
}
