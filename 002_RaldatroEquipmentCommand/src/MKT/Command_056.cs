namespace Raldatro.EquipmentCommand.MKT
{
    /// <summary>
    /// MKT设备指令集
    /// </summary>
    class Command_056 : CommandAbstract
    {
        /// <summary>
        /// Identifies these commands as belonging to MKT terminals, so callers can pick this
        /// command set by device type.
        /// </summary>
        public override MacTypeEnum MacType
        {
            get { return MacTypeEnum.MKT; }
        }

        /// <summary>
        /// Registers one builder per command type. SETSENSITIVITY maps to SEARCHCAR, and FIND and
        /// VIBRATION are never registered here.
        /// </summary>
        public Command_056()
        {
            this.Add(new Cmd.OBDOFF(), CommandTypeEnum.OBDOFF);
            this.Add(new Cmd.POWERSAVINGMODE(), CommandTypeEnum.POWERSAVINGMODE);
            this.Add(new Cmd.CHANGEIP(), CommandTypeEnum.CHANGEIP);
            this.Add(new Cmd.REPAIRMODE(), CommandTypeEnum.REPAIRMODE);
            this.Add(new Cmd.SENDMESSAGE(), CommandTypeEnum.SENDMESSAGE);
            this.Add(new Cmd.PARAM(), CommandTypeEnum.PARAM);
#if MISSING_BUILDERS // the builder class is not in the source
            this.Add(new Cmd.SETSENSITIVITY(), CommandTypeEnum.SETSENSITIVITY);
#endif
            this.Add(new Cmd.SEARCHCAR(), CommandTypeEnum.SEARCHCAR);
            this.Add(new Cmd.SETWIFINAME(), CommandTypeEnum.SETWIFINAME);
            this.Add(new Cmd.WIFISWITCH(), CommandTypeEnum.WIFISWITCH);
            this.Add(new Cmd.SETWIFIPASSWORD(), CommandTypeEnum.SETWIFIPASSWORD);
            this.Add(new Cmd.GETICCID(), CommandTypeEnum.GETICCID);
            this.Add(new Cmd.GETVIN(), CommandTypeEnum.GETVIN);
            this.Add(new Cmd.GETVERSION(), CommandTypeEnum.GETVERSION);
        }
    }
}
