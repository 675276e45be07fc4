/*
 * Supplies the code "03020200", which CmdAbstract frames with the device id.
 */
namespace Raldatro.EquipmentCommand.FreeRoad.Cmd
{
    class CLOSERELAY : CmdAbstract
    {
        public override string GetCmd()
        {
            return "03020200";
        }
    }
}
