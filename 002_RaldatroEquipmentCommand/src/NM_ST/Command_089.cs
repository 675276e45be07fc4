/*
 * Registers the three NM_ST text-command builders under their command types, for the device type
 * that MacType returns.
 */
using Raldatro.EquipmentCommand.NM_ST.Cmd;

namespace Raldatro.EquipmentCommand.NM_ST
{
    class Command_089 : CommandAbstract
    {
        public override MacTypeEnum MacType
        {
            get { return MacTypeEnum.XY_089_NMXT; }

        }
        public Command_089()
        {
            Add(new CLOSERELAY(), CommandTypeEnum.CLOSERELAY);
            Add(new OPENRELAY(), CommandTypeEnum.OPENRELAY);
            Add(new RESET(), CommandTypeEnum.RESET);
        }
    }
}
