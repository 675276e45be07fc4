/*
 * Names every kind of equipment command as one flat enumeration. No member is given an explicit
 * value, so NOTHING is zero and each later member takes the next int after the one above it. The
 * position of a member is therefore its number. Blank lines and shared name prefixes don't affect
 * that numbering. Any integer form of these values stays meaningful only while the order of the
 * list is unchanged.
 */
namespace Raldatro.EquipmentCommand
{
    /// <summary>
    /// The underlying type is the default int and there is no Flags attribute, so each value is a
    /// single choice, not a set of bits to combine. C# still allows casting any int to this type; a
    /// number outside the list gives a value with no name, and Enum.IsDefined returns false for it.
    /// </summary>
    public enum CommandTypeEnum
    {
        /// <summary>
        /// Being zero, this is what default(CommandTypeEnum), a new field or array slot of this
        /// type, and a cast of 0 all produce. Enum.GetValues lists members in value order, which
        /// here matches declaration order.
        /// </summary>
        NOTHING,
        /// <summary>
        /// Worked number: PASSTHROUGH is 1 and OPENRELAY is 2, one step per member from NOTHING.
        /// PASSTHROUGHA, PASSTHROUGH_S and ZYLPASSTHROUGH further down are separate members with
        /// their own values, not aliases of this one.
        /// </summary>
        PASSTHROUGH,
        OPENRELAY,
        CLOSERELAY,
        SAFEON,
        SAFEOFF,
        /// <summary>
        /// RESET, RESETNEW, ZYLRESET, RESET_ZHCL and LT_Reset are five distinct members with
        /// unrelated numbers, so a switch over this enum only matches the spelling it names.
        /// </summary>
        RESET,
        OPENTRUNK,
        OPENENGINE,
        CLOSEENGINE,
        CALLCAR,
        GETVERSION,
        SYNCHRONOUSMIL,
        LOCKDOOR,
        OPENDOOR,
        LOCKWINDOW,
        OPENWINDOW,
        VOICELIGHTSEEKCAR,
        STATUS,
        CALL,
        CENTER,
        SLAVE,
        CALLTHEROLL,
        FIND,
        WHITELIST,
        FAMILYNUMBERS,
        SILENCETIME,
        PHB,
        SCHEDMSG,
        SETSPEED,
        MAXSPEED,
        GPSINTERVAL,
        EXERCISEINTERVAL,
        SETALARM,
        SETALARMCOOLTIME,
        JAMMERCLOSE,
        JAMMERPWD,
        REGIONAL,
        UNBUNDLING,
        PHONETAP,
        SETCUSTODY,
        CERTIGIER,
        SERIALCMD,

        /// <summary>
        /// The blank line before this member neither resets nor skips the count. SERIALCMD, the
        /// last member of the first block, is 42, and AIRCONDITIONSWITCH continues at 43.
        /// </summary>
        AIRCONDITIONSWITCH,
        CHARGESET,
        SPEEDLIMIT,
        PETREGIONAL,
        VIDEO,
        PICTURE,
        GAMER,
        SETTIMEZONE,
        ROLLCALL,
        GETSIM,
        ADVERTISING,
        SETHOMEADDRESS_SSID,
        SETHOMEADDRESS_MAC,
        SETTINGTIMING,
        SETNETWORKRECONNECTION,
        FLOWLIMITATION,
        WHERE,
        GETHWSTATUS,
        OBDSG,
        OBDTIMING,
        OBDMFT,
        GETVIN,
        CLEARBLINDDATA,
        GETRCODESTATE,
        GETSMSCONFIG,
        GETTRIPRECORD,
        OBDINSTALLEARN,
        UPAGPSTIME,
        CLOSALARM,

        REMOTEUPGRADE,
        VEHICLERESTRICTION,
        CENTERDEL,
        SOSADD,
        SOSDEL,
        URL,
        PARAM,
        TIMER,
        VIBRATION,
        FEE,
        RUNANDSTOPUPINTERVAL,
        MESSAGETOUC,
        ALARMCLOCK,
        SCHOOLTIME,
        CHANGEIP,
        CHANGEMACHINEID,
        VIEWSTATE,
        SATNAV,
        CIRCULARENCLOSURE,
        SEARCHCAR,
        SETSENSITIVITY,
        SETWIFINAME,
        WIFISWITCH,
        SETWIFIPASSWORD,
        OPENWHITELIST,
        CLOSETHISALARMVOICE,
        ALARMSWITCH,

        /// <summary>
        /// ZYLONlINE is spelled with a lower-case l and must be written exactly so. C# identifiers
        /// are case-sensitive, so CommandTypeEnum.ZYLONLINE would not compile, and a case-sensitive
        /// Enum.Parse of "ZYLONLINE" fails.
        /// </summary>
        ZYLONlINE,
        ZYLCENTRALCOMMAND,
        /// <summary>
        /// ZYLSAFEON and ZYLSAFEOFF are distinct from SAFEON and SAFEOFF above. Their numbers bear
        /// no fixed relation to those members, so code that maps one family to the other has to do
        /// it member by member.
        /// </summary>
        ZYLSAFEON,
        ZYLSAFEOFF,
        ZYLOPENORCLOSERELAY,
        ZYLREMOTEBOOT,
        ZYLPASSTHROUGH,
        ZYLPARAM,
        ZYLREPAIRMODLE,
        ZYLRESET,
        ZYLREGULARLY,
        ZYLDEVICETEMPERATURE,
        ZYLDEVICEEDITION,
        ZYLCLOSETHISALARM,
        ZYLUPGRADE,
        ZYLCLOSEGPS,

        REGULARLYWORK,
        CONTINUITYWORK,
        MODESWITCH,
        WEEKMODE,
        TIMESPAN,
        LOCATIONMODE,
        TIMINGBOOT,
        TRACKINGDORMANCY,
        SETWORKMODEL,
        SETFINDWORKMODEL,
        CALIBRATINGTIMING,
        UPLOADOFTIME,
        FMSWITCH,
        APPOINTMENTSATNAV,
        SHEARLINEPROTECT,

        SETSTOPINTERVAL,
        CLOSERELAYNEW,
        OPENRELAYNEW,
        VIBRATIONNEW,
        FACTORY,
        SETPARAM,
        RESTART,
        SENDS,
        STARTSATELLITE,
        INTERVALQUERY,
        CENTERNUMQUERY,
        MACINFOQUERY,
        MILANDOILQUERY,
        TTS,
        TEMREMIND,
        SHOUTDOWN,
        SENDSMS,
        TIMERNEW,
        SMSALARM,
        TELALARM,
        DETECTIONTIME,
        COMPOSITEMODE,
        SUBIMEI,
        FLASHOFLIGHT,
        BLUETOOTHMATH,
        RELAYDYD,
        RELAYHFYD,
        VEHICLECONTROL,
        TAPE,
        OILSWITCH,

        GETICCID, 
        SFON, 
        CFOFF, 
        TIMERWGM, 
        ALRAMPHONE, 
        SETSLEEPTYPE, 
        SETLSSLEEPTYPE, 
        SETWEEK, 
        /// <summary>
        /// The digits in names such as WORKMODE_0_0 are part of the identifier and set nothing.
        /// Each of these members simply takes the next ordinal like its neighbours, so WORKMODE_1_0
        /// is WORKMODE_0_0 plus 1.
        /// </summary>
        WORKMODE_0_0,
        WORKMODE_1_0,
        WORKMODE_2_0,
        SENALM,
        MOVING,
        CURVEREPAIR,
        CUTWORKING,
        LONGSTANDBYMODE,
        POWERSAVINGMODE,
        LIVEBROADCAST,
        LOCATIONMODENEW,
        SETADMINPHONENUMBER,
        POWERSAVINGMODENEW,
        FASTONLINE,
        SETIMPORTANTNUMBER,
        RESETNEW,
        VIBRATIONALARM,
        ONCEADAY,
        LIGHT,
        SETSLEEPPATTERN,
        TIMING,
        REALTIME,
        ZREALTIME,
        LOCATIONMODEZCB,
        ALARMCLOCKNEW,
        HBT,
        TAPENEW,
        CENTERNEW,
        FACTORYNEW,
        CENTERDELNEW,
        SETCFG,
        PICTURETIME,
        GAMERNEW,
        ENCLOSURETYPE,
        BIKEALARMSWITCH,
        URGENT,
        BLUE,
        FINDCAR,
        NEWFAMILYNUMBERS,
        SETSENSITIVITYNEW,
        REMOTECONTROL,
        BOOTTIMESET,
        SHUTDOWNTTIMESET,
        REPORTTIME,
        PROTECTTAPE,
        BINDING,
        UNBING,
        OFFLINEWORKTIME,
        LOCKSETTING,
        TIMERSET,
        BEGINTAPE,
        ENDTAPE,
        TEMPTRACK,
        CONTINUITYWORKA,
        POSQUERY,
        SETTEXT,
        SPEEDMAX,
        SETTRIED,
        LOWPOWERALARM,
        TIMEZONESET,
        SHEDDINGALARM,
        ALARMCLOCKSET,
        STAYMODE,
        TIMETRACKING,
        DMMSG,
        ONLYCODE,
        UPDATAFTP,
        WORKACTIONTIME_01,
        WORKACTIONOFF_01,
        WORKACTIONTIME_02,
        WORKACTIONOFF_02,
        SETCMDPASSWORD,
        POSTYPEANDINTERVAL,
        SETWIFIINFO,
        SENDMESSAGE,
        EQUIPMENTON,
        EQUIPMENTOFF,
        REPAIRMODE,
        /// <summary>
        /// SETCFGWY_MODE1 to SETCFGWY_MODE3 are consecutive with each other. SETCFGWY_MODE, with no
        /// digit, is declared much later and has an unrelated value.
        /// </summary>
        SETCFGWY_MODE1,
        SETCFGWY_MODE2,
        SETCFGWY_MODE3,
        POSITIONINGSWITCH,
        POSALLNOW,
        LOWPOWERALARMNEW,
        TIMINGMODE,
        CUTEMODE,
        CUTEPOWMODE,
        SOSALM,
        POSWIFINOW,
        GETSIMNOW,
        SETCALL,
        SIMALM,
        LBSON,
        REC,
        GPHONE,
        VIBR,
        BCALL,
        NOR,
        TIM,
        ACCD1,
        ACCD2,
        MANUAL,
        NOWUAL,
        GPSON,

        /// <summary>
        /// If a member is inserted anywhere above this point instead of after the last one, this
        /// member and every later one go up by one. Any integer stored or sent before that change
        /// would then name a different command. Appending at the end keeps all existing numbers.
        /// </summary>
        PASSTHROUGHA,
        TYTIMER,
        UPGRADEROM,
        AUTOREC,
        GPSSET,
        CUTEPOWMODENEW,
        MOTIONPATTERN,
        BMS_FACTORY,
        BMS_REFRESH,
        BMS_REBOOT,
        BMS_READ,
        BMS_SY,
        BMS_LS,
        BMS_TS,
        BMS_SETTING,
        VOICE_LIGHT_CAR,
        OPEN_BIG_LIGHT,
        CLOSE_BIG_LIGHT,
        OPEN_DOOR_4LOCK,
        CLOSE_DOOR_4LOCK,
        OPEN_SOS_LIGHT,
        CLOSE_SOS_LIGHT,
        BMS_SETTIME,
        HL_CONTROL_WINDOW,
        HL_CONTROL_DOOR_LOCK,
        HL_CMD_FINDCAR,
        HL_CONTROL_START,
        HL_CONTROL_STOP,
        HL_CMD_FACTORY,
        HL_CMD_RESET,
        HL_CONTROL_OPENRELAY,
        HL_CONTROL_CLOSERELAY,
        HL_CONTROL_RETURNCAR,
        HL_CONTROL_LIGHT,
        HL_CONTROL_AIR,
        GETIDCODE,
        HL_CONTROL_TRUNK,
        HL_CONTROL_CARSUNROOF,
        HL_CONTROL_WIPER,
        HL_CONTROL_CHAIR,
        GET_DRIVER_INFO,
        REC_CON,
        MUTE,
        CODE_LEARN,
        DEFAULT_MODE,
        STANDBY_MODE,
        RMV,
        SODALM,
        OBDOFF,
        ORDER,
        PACETAKING,
        GETSTEP,
        BMS_GET_COUNT,
        VSPMode,
        ERTMode,
        ROLMode,
        ERTTIME,
        BMS_CHARGE_SETTING,
        BMS_SET_PASSWORD,
        BMS_VERIFICATION_PASSWORD,
        SN_OPEN_LOCK,
        SN_CLOSE_LOCK,
        SN_FINDCAR,
        SN_OPENTRUNK,
        SN_STALLING,
        SN_IGNITION,
        SN_OPEN_EMERGENCY_LAMP,
        SN_CLOSE_EMERGENCY_LAMP,
        SN_SAFEON,
        SN_SAFEOFF,
        SN_OPEN_BIGLIGHT,
        SN_CLOSE_BIGLIGHT,
        SN_FALLING_WINDOW,
        SN_LIFTING_WINDOW,
        SN_DROP_JOINT,
        SETCARNUMBER,
        OPENLOCK,
        CLOSELOCK,
        MTS_BMS_READ,
        MTS_BMS_REFRESH,
        MTS_BMS_SETTING,
        MTS_BMS_FACTORY,
        POWERSMODE,
        ALARMCLOCKMODE,
        AUTO_ANSWER,
        BMS_LOCK,
        BMS_UNLOCK,
        HYW_Control_LED_Setting,
        HYW_Query_LED_Status,
        BMS_OpenBalance,
        BMS_CloseBalance,
        BMS_OpenChargeMOS,
        BMS_CloseChargeMOS,
        BMS_OpenDischargeMOS,
        BMS_CloseDischargeMOS,
        BMS_OpenSpecialCharger,
        BMS_CloseSpecialCharger,
        SRTV,
        RTV,
        START_SMOKE,
        SMOKE_RESET,

        /// <summary>
        /// The LT_ names mix upper and lower case (LT_Door_UnLock, LT_Open_Skylignt). Enum.Parse
        /// and Enum.TryParse are case-sensitive unless the ignoreCase overload is used, so text has
        /// to match these spellings exactly, odd ones included.
        /// </summary>
        LT_BluetoothCode_Set,
        LT_Close_All_Window,
        LT_Close_DoubleFlash,
        LT_Close_Headlights,
        LT_Close_LeftTurnLamp,
        LT_Close_RightTurnLamp,
        LT_Close_Skylignt,
        LT_Door_Lock,
        LT_Door_UnLock,
        LT_Ignition,
        LT_OBDCode_Read,
        LT_OBDCode_Remove,
        LT_Open_All_Window,
        LT_Open_DoubleFlash,
        LT_Open_Headlights,
        LT_Open_LeftTurnLamp,
        LT_Open_RightTurnLamp,
        LT_Open_Skylignt,
        LT_Stalling,
        LT_StopWhistle,
        LT_Trunk_Lock,
        LT_Trunk_UnLock,
        LT_VIN_Set,
        LT_Whistle,
        LT_Close_Internet,
        LT_Factory,
        LT_Reset,

        LT_Shutdown,
        LT_Query_Status,
        /// <summary>
        /// IGNITION and STALLING have no prefix. SN_IGNITION, SN_STALLING, LT_Ignition and
        /// LT_Stalling are separate members, so a switch that should treat them alike needs a case
        /// label for each.
        /// </summary>
        IGNITION,
        STALLING,
        LIFTING_WINDOW,
        FALLING_WINDOW,
        UNALARM_WORD,
        PASSQUERY,
        STALLING_TIME,
        TRUNK_SET,
        WINDOW_SET,
        GET_VERSION_ZHCL,
        GET_CONFIG_ZHCL,
        SET_PARAM_ZHCL,
        FACTORY_ZHCL,
        RESET_ZHCL,
        OPEN_SKYLIGHT,
        CLOSE_SKYLIGHT,
        OPEN_AIRCONDITION,
        CLOSE_AIRCONDITION,
        SET_AIRCONDITION,
        CHECK_PARMA,
        V_LOWPOWERALM_SET,
        SINGEL_WORKS,
        TP_MATCH,
        TP_CHECK,
        LQ_PASS_CROSS,
        DAYLOC,
        HOURLOC,
        BMS_GET_VERSION,
        CLOSETRUNK,//中控关闭后备箱
        WATER_VALUE_SETTING,
        MINSPEED,
        LOW_V,
        DRIVE_TIME,
        MIN_REST_TIME,
        ANGLE_OF_TURN,
        ACC_OFF_UPLOADTIME,
        ACC_ON_UPLOADTIME,
        VOC,
        ONOFF,
        LOCMODE,
        AUTO_LOCMODE,
        TP_SET,
        MODECHANGE,
        SHOCKSET,
        VOC_ALRM,
        LISTEN_SET,
        LBSSWICTH,
        WAKEUP,
        REMOVE_ALARM_SWICTH,
        MESSAGE_CHECK,
        TRACK_SWITCH,
        LOCKCAR,
        UNLOCKCAR,
        OPRERAER_SET,
        TAPE_BY_TIME,

        BMS_REFRESH_G18, 
        BMS_READ_G18_EX0,
        BMS_READ_G18_EX1,
        BMS_READ_G18_EX2,
        BMS_FD_Query,

        DRIVING_RECORD_SETTING, 
        DRIVING_RECORD_READ, 

        VEHICLECONTROLNEW, 
        TIMEONOFF, 
        CALLTHEROLLY,//查找一键紧急联系人
        GPSOFF, 
        BELLSWITCH, 
        WHITELIST_REQ, 
        JIAN_GUANG_SET,
        LP_SWITCH, 
        FINDSET, 

        LEDSWITCH, 
        DND, 
        GL_TIMER, 
        VSPModeTIME, 
        PWRLIMIT, 
        BEGIN_REC, 
        END_REC, 
        AUTO_SLEEP_MODE, 
        TIME_LOCAL_MODE, 
        OP_UPLOAD_LOCAL_MODE, 
        SELECT_UPDOWN_TEST, 
        BEGIN_UPDOWN_TEST, 
        CLEAN_ELE_INFO, 
        RESET_UP_NUM, 
        GET_SETS_VER, 
        /// <summary>
        /// Seven members share this line, and they take consecutive ordinals from left to right as
        /// if each were on its own line. GET_GBC_CONFIG is CHECK_ALL_CONFIG plus 1, and THTEST is
        /// CHECK_ALL_CONFIG plus 6.
        /// </summary>
        CHECK_ALL_CONFIG, GET_GBC_CONFIG, GET_QSS_CONFIG, GET_TURN_CONFIG, GET_NMD_CONFIG, TD_ALM_ONOFF, THTEST, 

        SPEED_LIMIT,
        CHECK_GPRS_INFO,

        PASSTHROUGH_S, 

        OPRERAER_EA, 
        OPRERAER_EC, 

        RFID_SET, 
        WAKEUP_TIME, 

        SMS_TIME_SET, 
        DEEP_SLEEP_SET,
        CLOSE_MAXSPEED, 
        MOVE_ALARM_SET, 
        MOVE_ALARM_CLOSE, 
        RUN_ALARM_SET, 
        RUN_ALARM_CLOSE, 
        FALL_ALARM_SET, 
        GPRS_OFF, 
        AGPS_SET, 
        SPEED_LIMIT_CANCEL, 
        WIFI_LOC, 
        TRACKING_FINDCAR, 
        ANTI_FINDING_MODE, 

        ALA_TYPE_SWITCH, 
        VOICE_REPORT_SET, 
        COLLIDE, 
        SPEEDCHECK, 
        SWERVE, 
        TURNOVER, 

        TIMERS, 
        CHANGEIPNEW, 
        APN, 
        CONFIRM, 
        MILEAGE, 
        SOUND, 
        ALARM, 
        MANOPEMOD, 
        SMSTHTR,//配置是否发送短信到服务器

        GPRSTRAN, 
        TIMNEW, 
        STATUSQU, 
        CALLNEW, 
        MONNEW, 
        IPPORT, 
        RECNEW, 

        KaoQinSet, 
        KaoQinClose, 
        SFVIBAR,

        GMT, 
        ALARMCON, 
        SORE, 
        POIN, 
        UPIN, 
        LOCA, 

        BMS_FASE, 
        BMS_ADD, 
        BMS_CALI,
        BMS_UUID, 

        BMS_MOSDIS_ONOFF, 
        BMS_MOSCHAR_ONOFF, 
        BMS_DATADIST, 
        BMS_DATADCOM, 
        BMS_CONUP, 
        BMS_REDA, 
        BMS_READCCSZ, 
        BMS_READ_ADD, 
        BMS_READ_MA,
        BMS_READ_DIS, 
        BMS_READ_CHAR, 

        POINNEW, 
        SETTHRE, 

        IDLING, 
        SELTYPE, 

        FLASH, 
        DELNUM, 

        LISTEN, 
        INTERVAL, 
        GPSTI, 

        DISOFF, 
        LOPOOFF, 
        SHOCKOFF, 

        RRACK, 
        INTNCE, 
        INTERVALS, 
        CALLTHER, 
        ALARMSET, 

        TRACK, 
        TRACKSS, 
        SHME, 
        SETUP, 
        POINT, 
        RMMODE, 

        WORKNEW, 
        POSAV, 
        ALTIME, 
        DEVSTATU,
        RING, 
        PARAMQUERY, 
        GPRSSET, 
        POWERALARM, 
        POWERFAILURE, 

        SENALMNEW, 
        GPS, 
        FORMODE, 
        SOSSEL, 
        LANG, 
        /// <summary>
        /// ToString and Enum.GetName return the declared spelling. Any text form of mixed-case
        /// members such as SendDataToDevice, KaoQinSet or VSPMode therefore keeps that casing, and
        /// a case-sensitive parse needs it back unchanged.
        /// </summary>
        SendDataToDevice, 

        GPRSINT, 
        TIMINGPLUS, 
        TIMPLUS, 

        VOCNEW, 
        EMPTYLOVE, 
        DISTURB, 
        TIMESEERVICE, 
        FACDEF, 
        VIWAUP, 
        IPNEW, 
        AUTOCALI, 
        ACCREMOVAL, 
        REMOVEPOWER, 
        REMOVALSPEED, 

        GPSANTENNA, 
        ACCON, 
        ACCOFF, 

        SPEEDALARM, 
        ACCONTIME, 
        ACCOFFTIME, 
        POWERFAILURENEW, 
        SPDLMT, 
        PRESPEED, 
        ACCTHR, 
        BRAKETHR, 
        TURNTHR, 

        TEXTPASSTH, 
        FINDCARNEWS, 
        WORKNEWS, 
        EMPTYDISTURB, 
        EMPWHITELIST, 
        REMOTELISTEN, 
        CHANGEIPSS, 

        VIRECORDING, 
        QUERYPARAME, 
        DELTTS, 
        HALTTTS, 
        POWERSAVING, 
        /// <summary>
        /// SETCFGWY_MODE sits next to WORKMODEL and has no numeric tie to SETCFGWY_MODE1 to
        /// SETCFGWY_MODE3.
        /// </summary>
        SETCFGWY_MODE, 
        WORKMODEL, 
        SUPERPOWER, 
        WEEKNEW, 
        WIFICALL, 
        GPSCALL, 
        LBSCALL, 
        MODE, 

        MODENEW,

        SELMODE, 
        CALLFUNCTION, 
        POWERWASTE, 
        SODALMSET, 
        REMOVEALARM, 
        ONOFFNEW, 
        HBTS, 
        HBTM, 
        TIMESPANNEW, 

        REALTIMEONLINE, 
        ROLLCALLWAKEUP, 
        WHISTLE, 
        SPEEDING, 
        TIMEDBOOT, 

        TIMINGTRACK, 
        REMOTELISTENN, 
        POWERSAVINGNEW, 
        CONSUMEPOWER, 
        STANDARD, 
        PWOFF, 
        TOBREAKOFF, 
        PULLIN, 
        WHISTLENEW, 
        STARTUP, 
        APP_SWITCH_ON,
        APP_SWITCH_OFF, 
        SUPERMODE, 
        POWERMODE, 
        POSITIONMODE, 
        TRACKNAME, 
        FINDDEVICE, 
        FALLALARMSWITCH, 
        REMOTEUPGRADECOUNT, 
        SETSMSNUMBER, 

        SOUNDNEW, 
        ENDTAPENEW, 
        WHITEOFF, 
        PHONETAPNEW, 
        SOUNDNEWOFF, 
        SOUNDNEWCALL, 
        /// <summary>
        /// SOUNDNEWS is followed by the documented members SD through 指令关闭蜂鸣器. Their non-ASCII
        /// names are valid C# identifiers, and they keep counting up by one from SOUNDNEWS. Their
        /// XML summaries are documentation only and change neither name nor value.
        /// </summary>
        SOUNDNEWS,
        /// <summary>
        /// 导航点下发 (a "lat,lon" point sent to the device)
        /// </summary>
        SD,
        /// <summary>
        /// 铃声设定
        /// </summary>
        铃声设定,
        /// <summary>
        /// 取消监护辅助求助 (cancel SOS)
        /// </summary>
        CT_監護輔助求助,
        /// <summary>
        /// 指令密码
        /// </summary>
        CommandPassWord,
        /// <summary>
        /// 隐藏实时信息设置
        /// </summary>
        New_HIDE_REALINFO_SETTINGS,
        /// <summary>
        /// 设防
        /// </summary>
        Fortify,
        /// <summary>
        /// 撤防
        /// </summary>
        UnInstallDefense,
        /// <summary>
        /// 跨界报警开关
        /// </summary>
        跨界报警开关,
        /// <summary>
        /// 指令关闭蜂鸣器
        /// </summary>
        指令关闭蜂鸣器,
    }
}
