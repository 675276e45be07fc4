/*
 * Registers DMMSG as the only command builder for the XY_073_GJ device type, under
 * CommandTypeEnum.DMMSG.
 */
using Raldatro.EquipmentCommand.CGJ.Cmd;

namespace Raldatro.EquipmentCommand.CGJ
{
    class Command_073 : CommandAbstract
    {
        public override MacTypeEnum MacType
        {
            get
            {
                return MacTypeEnum.XY_073_GJ;
            }
        }

        public Command_073()
        {
            this.Add(new DMMSG(), CommandTypeEnum.DMMSG);
        }
    }
}
