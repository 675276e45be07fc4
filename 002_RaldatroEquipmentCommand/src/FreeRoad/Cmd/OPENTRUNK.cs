/*
 * Supplies the code "040005", which CmdAbstract frames with the device id.
 */
namespace Raldatro.EquipmentCommand.FreeRoad.Cmd
{
    class OPENTRUNK : CmdAbstract
    {
        public override string GetCmd()
        {
            return "040005";
        }
    }
}
