/*
 * Pairs five builders from the QB Cmd namespace with their CommandTypeEnum values through the
 * inherited Add, and reports XY_097_QB as the machine type they belong to.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.QB
{
    class Command_097 : CommandAbstract
    {

        public override MacTypeEnum MacType
        {
            get { return MacTypeEnum.XY_097_QB; }
        }

        public Command_097()
        {
            this.Add(new Cmd.FACDEF (), CommandTypeEnum.FACDEF);
            this.Add(new Cmd.GPS(), CommandTypeEnum.GPS);
            this.Add(new Cmd.GPSOFF(), CommandTypeEnum.GPSOFF);
            this.Add(new Cmd.RESETNEW(), CommandTypeEnum.RESETNEW);
            this.Add(new Cmd.SETCFG(), CommandTypeEnum.SETCFG);
        }
    }
}
