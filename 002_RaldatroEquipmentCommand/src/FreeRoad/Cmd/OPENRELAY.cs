/*
 * Supplies the code "03020201", which CmdAbstract frames with the device id.
 */
namespace Raldatro.EquipmentCommand.FreeRoad.Cmd
{
    class OPENRELAY : CmdAbstract
    {
        public override string GetCmd()
        {
            return "03020201";
        }
    }
}
