using Raldatro.EquipmentCommand.ZGX.Cmd;

namespace Raldatro.EquipmentCommand.ZGX
{
    /// <summary>
    /// 正通_长正
    /// </summary>
    internal class Command_065 : CommandAbstract
    {
        /// <summary>
        /// The device model this command set is registered under.
        /// </summary>
        public override MacTypeEnum MacType
        {
            get { return MacTypeEnum.CarZgx; }
        }

        /// <summary>
        /// These builders produce ASCII "$$|G5|id|code|...|" lines ending in CR LF.
        /// </summary>
        public Command_065()
        {
            this.Add(new GPSINTERVAL(), CommandTypeEnum.GPSINTERVAL);
            this.Add(new EXERCISEINTERVAL(), CommandTypeEnum.EXERCISEINTERVAL);
            // CLOSERELAY, OPENRELAY and RESET are in the password-check set, so callers are
            // expected to verify a password before sending them.
            this.Add(new CLOSERELAY(), CommandTypeEnum.CLOSERELAY);
            this.Add(new OPENRELAY(), CommandTypeEnum.OPENRELAY);
            this.Add(new SAFEON(), CommandTypeEnum.SAFEON);
            this.Add(new SAFEOFF(), CommandTypeEnum.SAFEOFF);
            this.Add(new RESET(), CommandTypeEnum.RESET);
            this.Add(new GETVERSION(), CommandTypeEnum.GETVERSION);
#if MISSING_BUILDERS // the builder class is not in the source
            this.Add(new SYNCHRONOUSMIL(), CommandTypeEnum.SYNCHRONOUSMIL);
            this.Add(new SMSALARM(), CommandTypeEnum.SMSALARM);
            this.Add(new TELALARM(), CommandTypeEnum.TELALARM);
#endif
            this.Add(new CENTER(), CommandTypeEnum.CENTER);
#if MISSING_BUILDERS // the builder class is not in the source
            this.Add(new SUBIMEI(), CommandTypeEnum.SUBIMEI);
#endif
            this.Add(new COMPOSITEMODE(), CommandTypeEnum.COMPOSITEMODE);
            this.Add(new DETECTIONTIME(), CommandTypeEnum.DETECTIONTIME);
            this.Add(new SETSENSITIVITY(), CommandTypeEnum.SETSENSITIVITY);
        }
    }
}
