/*
 * Inherits all of Command_043, overriding only MacType to return XY_088_JT.
 */
using Raldatro.EquipmentCommand.JT808.PelmeVo;

namespace Raldatro.EquipmentCommand.JT808
{
    class Command_088: Command_043
    {
        public override MacTypeEnum MacType => MacTypeEnum.XY_088_JT;
    }
}
