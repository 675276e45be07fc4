/*
 * Ties the GalnoVoOld2 device type to a fixed table of command builders. Each Add, inherited from
 * CommandAbstract, pairs one builder instance with the CommandTypeEnum value it serves, and
 * MacType reports which device type the table belongs to. The table is filled once, in the
 * constructor, and nothing else changes it.
 */
namespace Raldatro.EquipmentCommand.GalnoVoOld
{
    /// <summary>
    /// Registers the GalnoVoOld2 command builders for MacTypeEnum.GalnoVoOld2; each CommandTypeEnum maps
    /// to one builder instance created once here.
    /// </summary>
    internal class Command_035 : CommandAbstract
    {
        /// <summary>
        /// Returns the same enum value on every call. This value is what links the table to
        /// GalnoVoOld2 devices, whatever the namespace says.
        /// </summary>
        public override MacTypeEnum MacType { get { return MacTypeEnum.GalnoVoOld2; } }

        /// <summary>
        /// The base constructor runs before the body, so every Add call works on a fully built
        /// CommandAbstract.
        /// </summary>
        public Command_035()
            : base()
        {
            // Builder classes come from the GalnoVoOld2.Cmd namespace even though this class sits in
            // GalnoVoOld; the class that answers a command is the one named here.
            Add(new GalnoVoOld2.Cmd.SOUNDNEWOFF(), CommandTypeEnum.SOUNDNEWOFF);
            // Each builder is made once and then serves every request for its command type.
            // Builders such as BEGINTAPE, CENTER and CLOSERELAY keep no fields, so sharing them
            // carries no per-request state.
            Add(new GalnoVoOld2.Cmd.SOUNDNEWCALL(), CommandTypeEnum.SOUNDNEWCALL);
            Add(new GalnoVoOld2.Cmd.SOUNDNEWS(), CommandTypeEnum.SOUNDNEWS);
            Add(new GalnoVoOld2.Cmd.ENDTAPENEW(), CommandTypeEnum.ENDTAPENEW);
            Add(new GalnoVoOld2.Cmd.SOUNDNEW(), CommandTypeEnum.SOUNDNEW);
            Add(new GalnoVoOld2.Cmd.WHISTLE(), CommandTypeEnum.WHISTLE);
            Add(new GalnoVoOld2.Cmd.HBTM(), CommandTypeEnum.HBTM);
            Add(new GalnoVoOld2.Cmd.HBTS(), CommandTypeEnum.HBTS);
            Add(new GalnoVoOld2.Cmd.SPEEDALARM(), CommandTypeEnum.SPEEDALARM);
            Add(new GalnoVoOld2.Cmd.POWERWASTE(), CommandTypeEnum.POWERWASTE);
            Add(new GalnoVoOld2.Cmd.CALLFUNCTION(), CommandTypeEnum.CALLFUNCTION);
            Add(new GalnoVoOld2.Cmd.LEDSWITCH(), CommandTypeEnum.LEDSWITCH);
            Add(new GalnoVoOld2.Cmd.MODENEW(), CommandTypeEnum.MODENEW);
            Add(new GalnoVoOld2.Cmd.SELMODE(), CommandTypeEnum.SELMODE);
            Add(new GalnoVoOld2.Cmd.MODE(), CommandTypeEnum.MODE);
            Add(new GalnoVoOld2.Cmd.LBSCALL(), CommandTypeEnum.LBSCALL);
            Add(new GalnoVoOld2.Cmd.WIFICALL(), CommandTypeEnum.WIFICALL);
            Add(new GalnoVoOld2.Cmd.GPSCALL(), CommandTypeEnum.GPSCALL);
            Add(new GalnoVoOld2.Cmd.CHANGEIP(), CommandTypeEnum.CHANGEIP);
            Add(new GalnoVoOld2.Cmd.GETICCID(), CommandTypeEnum.GETICCID);
            Add(new GalnoVoOld2.Cmd.SETCFGWY_MODE(), CommandTypeEnum.SETCFGWY_MODE);
            Add(new GalnoVoOld2.Cmd.VIRECORDING(), CommandTypeEnum.VIRECORDING);
            Add(new GalnoVoOld2.Cmd.TRACK(), CommandTypeEnum.TRACK);
            Add(new GalnoVoOld2.Cmd.SHOCKOFF(), CommandTypeEnum.SHOCKOFF);
            Add(new GalnoVoOld2.Cmd.LANG(), CommandTypeEnum.LANG);
            Add(new GalnoVoOld2.Cmd.SOSSEL(), CommandTypeEnum.SOSSEL);
            Add(new GalnoVoOld2.Cmd.FORMODE(), CommandTypeEnum.FORMODE);
            Add(new GalnoVoOld2.Cmd.GPS(), CommandTypeEnum.GPS);
            Add(new GalnoVoOld2.Cmd.SENALMNEW(), CommandTypeEnum.SENALMNEW);
            Add(new GalnoVoOld2.Cmd.POWERFAILURE(), CommandTypeEnum.POWERFAILURE);
            Add(new GalnoVoOld2.Cmd.POWERALARM(), CommandTypeEnum.POWERALARM);
            Add(new GalnoVoOld2.Cmd.CENTERNUMQUERY(), CommandTypeEnum.CENTERNUMQUERY);
            Add(new GalnoVoOld2.Cmd.GMT(), CommandTypeEnum.GMT);
            Add(new GalnoVoOld2.Cmd.GPRSSET(), CommandTypeEnum.GPRSSET);
            Add(new GalnoVoOld2.Cmd.LOWPOWERALARMNEW(), CommandTypeEnum.LOWPOWERALARMNEW);
            Add(new GalnoVoOld2.Cmd.RMMODE(), CommandTypeEnum.RMMODE);
            Add(new GalnoVoOld2.Cmd.LISTEN(), CommandTypeEnum.LISTEN);
            Add(new GalnoVoOld2.Cmd.SENALM(), CommandTypeEnum.SENALM);
            Add(new GalnoVoOld2.Cmd.GPSTI(), CommandTypeEnum.GPSTI);
            Add(new GalnoVoOld2.Cmd.FINDCAR(), CommandTypeEnum.FINDCAR);
            Add(new GalnoVoOld2.Cmd.DEFAULT_MODE(), CommandTypeEnum.DEFAULT_MODE);
            Add(new GalnoVoOld2.Cmd.STANDBY_MODE(), CommandTypeEnum.STANDBY_MODE);
            Add(new GalnoVoOld2.Cmd.TAPE_BY_TIME(), CommandTypeEnum.TAPE_BY_TIME);
            Add(new GalnoVoOld2.Cmd.ENDTAPE(), CommandTypeEnum.ENDTAPE);
            Add(new GalnoVoOld2.Cmd.BEGINTAPE(), CommandTypeEnum.BEGINTAPE);
            // STATUS, WHERE, RESET and the relay entries use the GalnoVoOld2 builders, not the GalnoVo
            // ones of the same name.
            Add(new GalnoVoOld2.Cmd.STATUS(), CommandTypeEnum.STATUS);
            Add(new GalnoVoOld2.Cmd.WHERE(), CommandTypeEnum.WHERE);
            Add(new GalnoVoOld2.Cmd.PARAM(), CommandTypeEnum.PARAM);
            Add(new GalnoVoOld2.Cmd.GETVERSION(), CommandTypeEnum.GETVERSION);
            Add(new GalnoVoOld2.Cmd.SAFEON(), CommandTypeEnum.SAFEON);
            Add(new GalnoVoOld2.Cmd.SAFEOFF(), CommandTypeEnum.SAFEOFF);
            Add(new GalnoVoOld2.Cmd.SOSDEL(), CommandTypeEnum.SOSDEL);
            Add(new GalnoVoOld2.Cmd.SOSADD(), CommandTypeEnum.SOSADD);
            Add(new GalnoVoOld2.Cmd.CENTERDEL(), CommandTypeEnum.CENTERDEL);
            Add(new GalnoVoOld2.Cmd.CENTER(), CommandTypeEnum.CENTER);
            Add(new GalnoVoOld2.Cmd.FACTORY(), CommandTypeEnum.FACTORY);
            // The GalnoVoOld2 relay builders do not look at the model name. CLOSERELAY always
            // sends "RELAY,1#" and expects reply code 0x80, unlike the model-dependent GalnoVo
            // version.
            Add(new GalnoVoOld2.Cmd.OPENRELAY(), CommandTypeEnum.OPENRELAY);
            Add(new GalnoVoOld2.Cmd.CLOSERELAY(), CommandTypeEnum.CLOSERELAY);
            Add(new GalnoVoOld2.Cmd.RESET(), CommandTypeEnum.RESET);
            
            // ALARMCLOCKNEW puts the raw parameter text after "WAKEUP,". A caller must therefore
            // supply it already in the form the device expects.
            Add(new GalnoVoOld2.Cmd.TIMERNEW(), CommandTypeEnum.TIMERNEW);
            Add(new GalnoVoOld2.Cmd.MESSAGETOUC(), CommandTypeEnum.MESSAGETOUC);
            Add(new GalnoVoOld2.Cmd.ALARMCLOCKNEW(), CommandTypeEnum.ALARMCLOCKNEW);
        }
    }
}
