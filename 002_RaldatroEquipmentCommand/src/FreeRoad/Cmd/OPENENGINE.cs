/*
 * Supplies the code "040002", which CmdAbstract frames with the device id.
 */
namespace Raldatro.EquipmentCommand.FreeRoad.Cmd
{
    class OPENENGINE : CmdAbstract
    {
        public override string GetCmd()
        {
            return "040002";
        }
    }
}
