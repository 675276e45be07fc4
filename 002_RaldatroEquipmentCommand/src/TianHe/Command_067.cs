/*
 * Registers eleven TianHe handlers for MacTypeEnum.XY_067_Tianhe, one new instance per
 * CommandTypeEnum value, all added in the constructor.
 */
using Raldatro.EquipmentCommand.TianHe.Cmd;

namespace Raldatro.EquipmentCommand.TianHe
{
    class Command_067 : CommandAbstract
    {
        public override MacTypeEnum MacType => MacTypeEnum.XY_067_Tianhe;

        public Command_067()
        {
            Add(new CONTINUITYWORK(), CommandTypeEnum.CONTINUITYWORK);
            Add(new CENTER(), CommandTypeEnum.CENTER);
            Add(new ALRAMPHONE(), CommandTypeEnum.ALRAMPHONE);
            Add(new CLOSERELAY(), CommandTypeEnum.CLOSERELAY);
            Add(new FACTORY(), CommandTypeEnum.FACTORY);
            Add(new OPENRELAY(), CommandTypeEnum.OPENRELAY);
            Add(new MESSAGETOUC(), CommandTypeEnum.MESSAGETOUC);
            Add(new RESET(), CommandTypeEnum.RESET);
            Add(new SETLSSLEEPTYPE(), CommandTypeEnum.SETLSSLEEPTYPE);
            Add(new SETSLEEPTYPE(), CommandTypeEnum.SETSLEEPTYPE);
            Add(new SETWEEK(), CommandTypeEnum.SETWEEK);
        }

        /// <summary>
        /// Returns "HQ" and can be overridden by a subclass. The HQ-led handlers registered here
        /// write "HQ" as a literal rather than reading this property.
        /// </summary>
        protected virtual string ManuId => "HQ";
    }
}
