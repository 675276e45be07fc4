using Raldatro.EquipmentCommand.GalteTix.Cmd;

namespace Raldatro.EquipmentCommand.GalteTix
{
    /// <summary>
    /// 032指令集合
    /// </summary>
    class Command_032 : CommandAbstract
    {
        /// <summary>
        /// Every command built by this set is framed for the GalteTix device type, so these builders
        /// must not be registered under another MacType.
        /// </summary>
        public override MacTypeEnum MacType { get { return MacTypeEnum.GalteTix; } }
        public Command_032()
        {
            // Each builder is keyed by its CommandTypeEnum value; the opcode a builder sends is
            // fixed inside its own Create, not by this key.
            Add(new OPENRELAY(), CommandTypeEnum.OPENRELAY);
            Add(new CLOSERELAY(), CommandTypeEnum.CLOSERELAY);
            Add(new RESET(), CommandTypeEnum.RESET);
            Add(new SAFEON(), CommandTypeEnum.SAFEON);
            Add(new SAFEOFF(), CommandTypeEnum.SAFEOFF);
            Add(new SYNCHRONOUSMIL(), CommandTypeEnum.SYNCHRONOUSMIL);
            Add(new PHONETAP(), CommandTypeEnum.PHONETAP);
            Add(new SETPARAM(), CommandTypeEnum.SETPARAM);
            Add(new GETVERSION(), CommandTypeEnum.GETVERSION);
            Add(new CLOSALARM(), CommandTypeEnum.CLOSALARM);
            Add(new EXERCISEINTERVAL(), CommandTypeEnum.EXERCISEINTERVAL);
            Add(new GPSINTERVAL(), CommandTypeEnum.GPSINTERVAL);
            Add(new REMOTEUPGRADE(), CommandTypeEnum.REMOTEUPGRADE);
            Add(new MODESWITCH(), CommandTypeEnum.MODESWITCH);
            Add(new CENTER(), CommandTypeEnum.CENTER);
            Add(new FACTORY(), CommandTypeEnum.FACTORY);
        }
    }
}
