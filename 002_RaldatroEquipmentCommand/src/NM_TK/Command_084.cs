/*
 * Registers the two NM_TK relay builders under their command types, for the device type that
 * MacType returns.
 */
using Raldatro.EquipmentCommand.NM_TK.Cmd;

namespace Raldatro.EquipmentCommand.NM_TK
{
    class Command_084 : CommandAbstract
    {

        public override MacTypeEnum MacType
        {
            get { return MacTypeEnum.XY_084_NMXT; }
        }
        public Command_084()
        {
            Add(new CLOSERELAY(), CommandTypeEnum.CLOSERELAY);
            Add(new OPENRELAY(), CommandTypeEnum.OPENRELAY);
        }
    }
}
