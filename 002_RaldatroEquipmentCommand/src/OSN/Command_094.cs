/*
 * Registers the three OSN packet builders under their command types, for the device type that
 * MacType returns.
 */
using Raldatro.EquipmentCommand.OSN.Cmd;

namespace Raldatro.EquipmentCommand.OSN
{
    class Command_094 : CommandAbstract
    {
        public override MacTypeEnum MacType
        {
            get { return MacTypeEnum.XY_094_OSN; }
        }
        public Command_094()
        {
            Add(new CLOSERELAY(), CommandTypeEnum.CLOSERELAY);
            Add(new OPENRELAY(), CommandTypeEnum.OPENRELAY);
            Add(new TIMER(), CommandTypeEnum.TIMER);
        }
    }
}
