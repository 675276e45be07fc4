
/*
 * Inherits all of Command_043, overriding only MacType to return XCBJT808.
 */
namespace Raldatro.EquipmentCommand.JT808
{
    class Command_061: Command_043
    {
        public override MacTypeEnum MacType => MacTypeEnum.XCBJT808;

    }
}
