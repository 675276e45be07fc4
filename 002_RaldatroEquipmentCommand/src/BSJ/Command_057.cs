/*
 * Sets up the command table for the BSJProprietary device type. The constructor pairs one instance
 * of each builder with its CommandTypeEnum value through the inherited Add, nineteen pairs in all.
 * CONTINUITYWORK and CONTINUITYWORKA are separate entries but build identical bytes, since the
 * first only inherits from the second.
 */
using Raldatro.EquipmentCommand.BSJ.Cmd;

namespace Raldatro.EquipmentCommand.BSJ
{
    class Command_057 : CommandAbstract
    {
        public override MacTypeEnum MacType
        {
            get
            {
                return MacTypeEnum.BSJProprietary;
            }
        }

        public Command_057()
        {
            this.Add(new TIMINGTRACK(), CommandTypeEnum.TIMINGTRACK);
            this.Add(new CENTER(), CommandTypeEnum.CENTER);
            this.Add(new CHANGEIP(), CommandTypeEnum.CHANGEIP);
            this.Add(new VIEWSTATE(), CommandTypeEnum.VIEWSTATE);
            this.Add(new STATUS(), CommandTypeEnum.STATUS);
            this.Add(new GETVERSION(), CommandTypeEnum.GETVERSION);
            this.Add(new SCHEDMSG(), CommandTypeEnum.SCHEDMSG);
            this.Add(new RESET(), CommandTypeEnum.RESET);
            this.Add(new PHONETAP(), CommandTypeEnum.PHONETAP);
            this.Add(new OPENRELAY(), CommandTypeEnum.OPENRELAY);
            this.Add(new CLOSERELAY(), CommandTypeEnum.CLOSERELAY);
            this.Add(new SLAVE(), CommandTypeEnum.SLAVE);
            this.Add(new CONTINUITYWORK(), CommandTypeEnum.CONTINUITYWORK);
            this.Add(new CONTINUITYWORKA(), CommandTypeEnum.CONTINUITYWORKA);
            this.Add(new EXERCISEINTERVAL(), CommandTypeEnum.EXERCISEINTERVAL);
            this.Add(new GPSINTERVAL(), CommandTypeEnum.GPSINTERVAL);
            this.Add(new WEEKMODE(), CommandTypeEnum.WEEKMODE);
            this.Add(new REGULARLYWORK(), CommandTypeEnum.REGULARLYWORK);
            this.Add(new ALARMCLOCK(), CommandTypeEnum.ALARMCLOCK);

        }
    }
}
