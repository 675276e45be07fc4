using Raldatro.EquipmentCommand.JT808.Cmd;
using Raldatro.EquipmentCommand.JT808.PelmeVo;

namespace Raldatro.EquipmentCommand.JT808
{
    /// <summary>
    /// 透传指令
    /// </summary>
    internal class Command_043 : CommandAbstract
    {
        /// <summary>
        /// This type is fixed to BSJJT808 and no instance state changes it, so every handler
        /// registered below answers for that one terminal type. A model that needs a different set
        /// goes in its own CommandAbstract subclass rather than being branched here.
        /// </summary>
        public override MacTypeEnum MacType
        {
            get { return MacTypeEnum.BSJJT808; }
        }
        /// <summary>
        /// The constructor builds the whole command table once per instance. Each line creates one
        /// handler object and pairs it with one CommandTypeEnum value. The type of the handler and
        /// its key must match, because nothing here checks that they correspond.
        /// </summary>
        public Command_043()
        {
            //--监听设置1和2
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new LISTEN_SET(), CommandTypeEnum.LISTEN_SET);
#endif
            //--APP一件成功
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new APP_SWITCH_ON(), CommandTypeEnum.APP_SWITCH_ON);
#endif
            //--APP一件失效
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new APP_SWITCH_OFF(), CommandTypeEnum.APP_SWITCH_OFF);
#endif
            //--超级密码SUPERMODE指令
            Add(new SUPERMODE(), CommandTypeEnum.SUPERMODE);
            //--电源模式指令 POWERMODE
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new POWERMODE(), CommandTypeEnum.POWERMODE);
#endif
            //--定位模式指令POSITIONMODE
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new POSITIONMODE(), CommandTypeEnum.POSITIONMODE);
#endif
            //--围栏锁车指令LOCKCAR
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new LOCKCAR(), CommandTypeEnum.LOCKCAR);
#endif
            // ----鸣笛NEW
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new WHISTLENEW(), CommandTypeEnum.WHISTLENEW);
#endif
            //9.11??启动STARTUP
            Add(new STARTUP(), CommandTypeEnum.STARTUP);
            //9.12??进拉PULLIN
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new PULLIN(), CommandTypeEnum.PULLIN);
#endif
            //9.13??退出休眠TOBREAKOFF
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new TOBREAKOFF(), CommandTypeEnum.TOBREAKOFF);
#endif
            //9.14??SOS指令SOSDEL
            Add(new SOSDEL(), CommandTypeEnum.SOSDEL);
            //9.15??SOS指令SOSADD
            Add(new SOSADD(), CommandTypeEnum.SOSADD);
            //9.16??遥控监听REMOTELISTENN
            Add(new REMOTELISTENN(), CommandTypeEnum.REMOTELISTENN);
            //9.17??开启录音REC
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new REC_CON(), CommandTypeEnum.REC_CON);
#endif
            //9.18??超级省电命令SUPERPOWER
            Add(new SUPERPOWER(), CommandTypeEnum.SUPERPOWER);
            //9.19??运动模式MOTIONPATTERN
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new MOTIONPATTERN(), CommandTypeEnum.MOTIONPATTERN);
#endif
            //9.20??间隔设置TIMESPAN
            Add(new TIMESPANNEW(), CommandTypeEnum.TIMESPANNEW);
            //9.21??ON/OFF
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new ONOFF(), CommandTypeEnum.ONOFF);
#endif
            //9.22??VOC
            Add(new VOC(), CommandTypeEnum.VOC);
            Add(new WEEKNEW(), CommandTypeEnum.WEEKNEW);
            //9.27??省电模式POWERSAVING
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new POWERSAVING(), CommandTypeEnum.POWERSAVING);
#endif
            //13.6??中止TTS
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new HALTTTS(), CommandTypeEnum.HALTTTS);
#endif
            //13.7??删除TTS
            Add(new DELTTS(), CommandTypeEnum.DELTTS);
            //13.8??查询参数
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new QUERYPARAME(), CommandTypeEnum.QUERYPARAME);
#endif
            //13.9??参数下发
            Add(new CHANGEIPSS(), CommandTypeEnum.CHANGEIPSS);
            //13.13??远程监听1
            Add(new REMOTELISTEN(), CommandTypeEnum.REMOTELISTEN);
            //13.14??白名单设置
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new WHITELIST(), CommandTypeEnum.WHITELIST);
#endif
            //13.16??清空白名单
            Add(new EMPWHITELIST(), CommandTypeEnum.EMPWHITELIST);
            //13.18??清空家庭号码
            Add(new EMPTYDISTURB(), CommandTypeEnum.EMPTYDISTURB);
            //13.19??工作指令
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new WORKNEWS(), CommandTypeEnum.WORKNEWS);
#endif
            //13.20??寻车指令
            Add(new FINDCARNEWS(), CommandTypeEnum.FINDCARNEWS);
            //13.21??透传指令
            Add(new TEXTPASSTH(), CommandTypeEnum.TEXTPASSTH);
            Add(new VIWAUP(), CommandTypeEnum.VIWAUP);
            //13.25??gprs、报警上传时间设置(静止、震动、小震开锁)
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new REALTIME(), CommandTypeEnum.REALTIME);
#endif
            //13.26??开启定时服务
            Add(new TIMESEERVICE(), CommandTypeEnum.TIMESEERVICE);
            Add(new DISTURB(), CommandTypeEnum.DISTURB);
            //13.17??清空守护关系
            Add(new EMPTYLOVE(), CommandTypeEnum.EMPTYLOVE);
            //13.30??清空守护关系最简
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new NEWFAMILYNUMBERS(), CommandTypeEnum.NEWFAMILYNUMBERS);
#endif
            //13.31??工作指令
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new WORKNEW(), CommandTypeEnum.WORKNEW);
#endif
            //13.32??自动录音
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new AUTOREC(), CommandTypeEnum.AUTOREC);
#endif
            //13.33??强制模式指令
            Add(new FORMODE(), CommandTypeEnum.FORMODE);
            //13.34时间/gprs定位间隔设置
            Add(new TIMNEW(), CommandTypeEnum.TIMNEW);

            //13.35??参数查询 PARAMQUERY
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new PARAMQUERY(), CommandTypeEnum.PARAMQUERY);
#endif
            //13.13??代理服务器设置 CENTERNEW
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new CENTERNEW(), CommandTypeEnum.CENTERNEW);
#endif
            //13.37字典编辑解析
            //POINNEW
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new POINNEW(), CommandTypeEnum.POINNEW);
#endif
            // From here through SFVIBAR the registrations carry no section label. They are still
            // grouped into the one table like the rest.
            Add(new FLASH(), CommandTypeEnum.FLASH);
            Add(new SELTYPE(), CommandTypeEnum.SELTYPE);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new IDLING(), CommandTypeEnum.IDLING);
#endif
            Add(new SETTHRE(), CommandTypeEnum.SETTHRE);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new PASSTHROUGHA(), CommandTypeEnum.PASSTHROUGHA);
            Add(new LOCA(), CommandTypeEnum.LOCA);
#endif
            //12.3??指令项内容解析
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new UPIN(), CommandTypeEnum.UPIN);
#endif
            //12.7??中心串口透传灯光控制指令
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new POIN(), CommandTypeEnum.POIN);
#endif
            Add(new SHOCKSET(), CommandTypeEnum.SHOCKSET);
            Add(new SFVIBAR(), CommandTypeEnum.SFVIBAR);
            //12.18??后台远程照片功能--视频上传
            Add(new VIDEO(), CommandTypeEnum.VIDEO);
            //12.19??后台远程照片功能--照片上传
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new PICTURE(), CommandTypeEnum.PICTURE);
#endif

            //--一车一故
            Add(new CLOSETRUNK(), CommandTypeEnum.CLOSETRUNK);
            //--报警LED报警灯闪烁指令FLASHOFLIGHT
            Add(new FLASHOFLIGHT(), CommandTypeEnum.FLASHOFLIGHT);

            //--中心车窗上升指令 LIFTING WINDOW
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new LIFTING_WINDOW(), CommandTypeEnum.LIFTING_WINDOW);
#endif
            //--中心车窗下降指令 FALLING WINDOW
            Add(new FALLING_WINDOW(), CommandTypeEnum.FALLING_WINDOW);
            //--中心改IP指令
            Add(new CHANGEIPNEW(), CommandTypeEnum.CHANGEIPNEW);
            //--中心切换间隔指令 INTERVAL
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new INTERVAL(), CommandTypeEnum.INTERVAL);
#endif

            //12.3??指令项内容解析 TP_SET
            Add(new TP_SET(), CommandTypeEnum.TP_SET);
            //12.4??指令项内容解析 TP_MATCH
            Add(new TP_MATCH(), CommandTypeEnum.TP_MATCH);
            //12.5??认证指令 TP_CHECK
            Add(new TP_CHECK(), CommandTypeEnum.TP_CHECK);
            //12.6??校验指令 CHECK_PARMA
            Add(new CHECK_PARMA(), CommandTypeEnum.CHECK_PARMA);
            //12.7??打开天窗 OPEN_SKYLIGHT
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new OPEN_SKYLIGHT(), CommandTypeEnum.OPEN_SKYLIGHT);
#endif
            //12.8??关闭天窗 CLOSE_SKYLIGHT
            Add(new CLOSE_SKYLIGHT(), CommandTypeEnum.CLOSE_SKYLIGHT);
            //12.9??打开空调 OPEN_AIRCONDITION
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new OPEN_AIRCONDITION(), CommandTypeEnum.OPEN_AIRCONDITION);
#endif
            //12.10??关闭空调 CLOSE_AIRCONDITION
            Add(new CLOSE_AIRCONDITION(), CommandTypeEnum.CLOSE_AIRCONDITION);
            //12.11??设定空调当前温度 SET_AIRCONDITION
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new SET_AIRCONDITION(), CommandTypeEnum.SET_AIRCONDITION);
#endif
            //12.12??重置终端及天线 RESET_ZHCL
            Add(new RESET_ZHCL(), CommandTypeEnum.RESET_ZHCL);
            //12.13??终端恢复出厂设置 FACTORY_ZHCL
            Add(new FACTORY_ZHCL(), CommandTypeEnum.FACTORY_ZHCL);
            //12.14??设置参数 SET_PARAM_ZHCL
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new SET_PARAM_ZHCL(), CommandTypeEnum.SET_PARAM_ZHCL);
#endif
            //12.15??查询配置信息 GET_CONFIG_ZHCL
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new GET_CONFIG_ZHCL(), CommandTypeEnum.GET_CONFIG_ZHCL);
#endif
            //12.16??查询终端及天线软硬件相关信息 GET_VERSION_ZHCL
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new GET_VERSION_ZHCL(), CommandTypeEnum.GET_VERSION_ZHCL);
#endif
            //12.17??请求gprs信息 CHECK_GPRS_INFO
            Add(new CHECK_GPRS_INFO(), CommandTypeEnum.CHECK_GPRS_INFO);

            // This pairs the BD01_BMS handlers with keys such as BMS_LOCK. Those keys are
            // different from every key used in BMS(), so both battery groups can be registered
            // side by side. The namespace qualifier is needed because plain or differently
            // qualified types could share these names.
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new BD01_BMS.BMS_LOCK(), CommandTypeEnum.BMS_LOCK);
            Add(new BD01_BMS.BMS_UNLOCK(), CommandTypeEnum.BMS_UNLOCK);
            Add(new BD01_BMS.BMS_OpenBalance(), CommandTypeEnum.BMS_OpenBalance);
            Add(new BD01_BMS.BMS_CloseBalance(), CommandTypeEnum.BMS_CloseBalance);
            Add(new BD01_BMS.BMS_OpenChargeMOS(), CommandTypeEnum.BMS_OpenChargeMOS);
            Add(new BD01_BMS.BMS_CloseChargeMOS(), CommandTypeEnum.BMS_CloseChargeMOS);
            Add(new BD01_BMS.BMS_OpenDischargeMOS(), CommandTypeEnum.BMS_OpenDischargeMOS);
            Add(new BD01_BMS.BMS_CloseDischargeMOS(), CommandTypeEnum.BMS_CloseDischargeMOS);
            Add(new BD01_BMS.BMS_OpenSpecialCharger(), CommandTypeEnum.BMS_OpenSpecialCharger);
            Add(new BD01_BMS.BMS_CloseSpecialCharger(), CommandTypeEnum.BMS_CloseSpecialCharger);
#endif

            // Each of these is a separate handler type keyed by its own enum value. Their position
            // in the list carries no meaning beyond the order of the Add calls.
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new MACINFOQUERY(), CommandTypeEnum.MACINFOQUERY);
            Add(new START_SMOKE(), CommandTypeEnum.START_SMOKE);
            Add(new SMOKE_RESET(), CommandTypeEnum.SMOKE_RESET);
#endif
            Add(new TIMERS(), CommandTypeEnum.TIMERS);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new ZYLUPGRADE(), CommandTypeEnum.ZYLUPGRADE);
#endif

            // RTV and SRTV are two distinct handler types with two distinct keys, even though
            // their names differ by one letter.
            Add(new RTV(), CommandTypeEnum.RTV);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new SRTV(), CommandTypeEnum.SRTV);
#endif

            // Only one APN handler is registered, under its own key.
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new APN(), CommandTypeEnum.APN);
#endif

#if MISSING_BUILDERS // the builder class is not in the source
            Add(new VIBRATION(), CommandTypeEnum.VIBRATION);
            Add(new AUTO_ANSWER(), CommandTypeEnum.AUTO_ANSWER);
            Add(new ALARMCLOCKMODE(), CommandTypeEnum.ALARMCLOCKMODE);
#endif
            Add(new WEEKMODE(), CommandTypeEnum.WEEKMODE);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new POWERSMODE(), CommandTypeEnum.POWERSMODE);
#endif
            Add(new ROLMode(), CommandTypeEnum.ROLMode);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new OPENLOCK(), CommandTypeEnum.OPENLOCK);
#endif
            Add(new CLOSELOCK(), CommandTypeEnum.CLOSELOCK);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new SETCARNUMBER(), CommandTypeEnum.SETCARNUMBER);
#endif
            Add(new SETWEEK(), CommandTypeEnum.SETWEEK);

            // ORDER and the engine and relay-style commands below are registered exactly like the
            // rest. Each key appears once in this constructor.
            Add(new ORDER(), CommandTypeEnum.ORDER);
            Add(new OPENENGINE(), CommandTypeEnum.OPENENGINE);
            Add(new CLOSEENGINE(), CommandTypeEnum.CLOSEENGINE);
            Add(new CONTINUITYWORKA(), CommandTypeEnum.CONTINUITYWORKA);
            Add(new RESETNEW(), CommandTypeEnum.RESETNEW);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new MUTE(), CommandTypeEnum.MUTE);
#endif
            Add(new CODE_LEARN(), CommandTypeEnum.CODE_LEARN);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new GET_DRIVER_INFO(), CommandTypeEnum.GET_DRIVER_INFO);
#endif

#if MISSING_BUILDERS // the builder class is not in the source
            Add(new GETIDCODE(), CommandTypeEnum.GETIDCODE);
#endif

            Add(new OPENTRUNK(), CommandTypeEnum.OPENTRUNK);
            Add(new VOICE_LIGHT_CAR(), CommandTypeEnum.VOICE_LIGHT_CAR);
            Add(new OPEN_BIG_LIGHT(), CommandTypeEnum.OPEN_BIG_LIGHT);
            Add(new CLOSE_BIG_LIGHT(), CommandTypeEnum.CLOSE_BIG_LIGHT);
            Add(new OPEN_DOOR_4LOCK(), CommandTypeEnum.OPEN_DOOR_4LOCK);
            Add(new CLOSE_DOOR_4LOCK(), CommandTypeEnum.CLOSE_DOOR_4LOCK);
            Add(new OPEN_SOS_LIGHT(), CommandTypeEnum.OPEN_SOS_LIGHT);
            Add(new CLOSE_SOS_LIGHT(), CommandTypeEnum.CLOSE_SOS_LIGHT);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new GETVERSION(), CommandTypeEnum.GETVERSION);
            Add(new CALLTHEROLL(), CommandTypeEnum.CALLTHEROLL);
            Add(new SETCFGWY_MODE2(), CommandTypeEnum.SETCFGWY_MODE2);
            Add(new SETCFGWY_MODE1(), CommandTypeEnum.SETCFGWY_MODE1);
#endif
            Add(new TYTIMER(), CommandTypeEnum.TYTIMER);
            Add(new SAFEON(), CommandTypeEnum.SAFEON);
            Add(new SAFEOFF(), CommandTypeEnum.SAFEOFF);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new LIGHT(), CommandTypeEnum.LIGHT);
            Add(new SETSENSITIVITY(), CommandTypeEnum.SETSENSITIVITY);
#endif
            Add(new ENDTAPE(), CommandTypeEnum.ENDTAPE);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new BEGINTAPE(), CommandTypeEnum.BEGINTAPE);
            Add(new REC(), CommandTypeEnum.REC);
#endif
            Add(new SENALM(), CommandTypeEnum.SENALM);
            //--报文洁具
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new WORKACTIONOFF_02(), CommandTypeEnum.WORKACTIONOFF_02);
#endif
            // WORKACTIONTIME_02 and WORKACTIONOFF_02 come before their _01 counterparts. The
            // suffix, not the order, tells the two apart.
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new WORKACTIONTIME_02(), CommandTypeEnum.WORKACTIONTIME_02);
            Add(new WORKACTIONOFF_01(), CommandTypeEnum.WORKACTIONOFF_01);
            Add(new WORKACTIONTIME_01(), CommandTypeEnum.WORKACTIONTIME_01);
#endif
            Add(new FINDCAR(), CommandTypeEnum.FINDCAR);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new ACC_ON_UPLOADTIME(), CommandTypeEnum.ACC_ON_UPLOADTIME);
            Add(new ACC_OFF_UPLOADTIME(), CommandTypeEnum.ACC_OFF_UPLOADTIME);
            Add(new ANGLE_OF_TURN(), CommandTypeEnum.ANGLE_OF_TURN);
#endif

#if MISSING_BUILDERS // the builder class is not in the source
            Add(new MIN_REST_TIME(), CommandTypeEnum.MIN_REST_TIME);
#endif
            Add(new DRIVE_TIME(), CommandTypeEnum.DRIVE_TIME);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new LOW_V(), CommandTypeEnum.LOW_V);
            Add(new MINSPEED(), CommandTypeEnum.MINSPEED);
#endif
            Add(new WATER_VALUE_SETTING(), CommandTypeEnum.WATER_VALUE_SETTING);
            Add(new UPDATAFTP(), CommandTypeEnum.UPDATAFTP);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new ONLYCODE(), CommandTypeEnum.ONLYCODE);
            Add(new SETTRIED(), CommandTypeEnum.SETTRIED);
#endif
            // SPEEDMAX is registered here and MAXSPEED is registered separately further down. They
            // are two different keys with two different handler types.
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new SPEEDMAX(), CommandTypeEnum.SPEEDMAX);//最高速度
            Add(new SHOUTDOWN(), CommandTypeEnum.SHOUTDOWN);
            Add(new SETTEXT(), CommandTypeEnum.SETTEXT);
            Add(new PARAM(), CommandTypeEnum.PARAM);
            Add(new TEMPTRACK(), CommandTypeEnum.TEMPTRACK);
            Add(new POSQUERY(), CommandTypeEnum.POSQUERY);
#endif
            Add(new FACTORY(), CommandTypeEnum.FACTORY);

#if MISSING_BUILDERS // the builder class is not in the source
            Add(new TIMERSET(), CommandTypeEnum.TIMERSET);
            Add(new LOCKSETTING(), CommandTypeEnum.LOCKSETTING);
#endif
            Add(new UNBING(), CommandTypeEnum.UNBING);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new BINDING(), CommandTypeEnum.BINDING);
            Add(new OFFLINEWORKTIME(), CommandTypeEnum.OFFLINEWORKTIME);
            Add(new GETICCID(), CommandTypeEnum.GETICCID);
            Add(new ALARMCLOCKNEW(), CommandTypeEnum.ALARMCLOCKNEW);
            Add(new LOCATIONMODEZCB(), CommandTypeEnum.LOCATIONMODEZCB);
            Add(new GAMER(), CommandTypeEnum.GAMER);
#endif
            Add(new CLOSALARM(), CommandTypeEnum.CLOSALARM);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new PHONETAP(), CommandTypeEnum.PHONETAP);
#endif
            Add(new REMOTEUPGRADE(), CommandTypeEnum.REMOTEUPGRADE);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new SCHEDMSG(), CommandTypeEnum.SCHEDMSG);
            Add(new SETCUSTODY(), CommandTypeEnum.SETCUSTODY);
#endif
            Add(new CHANGEMACHINEID(), CommandTypeEnum.CHANGEMACHINEID);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new CENTER(), CommandTypeEnum.CENTER);
            Add(new CENTERDEL(), CommandTypeEnum.CENTERDEL);
#endif
            Add(new CHANGEIP(), CommandTypeEnum.CHANGEIP);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new TIMINGBOOT(), CommandTypeEnum.TIMINGBOOT);
            Add(new LOCATIONMODE(), CommandTypeEnum.LOCATIONMODE);
#endif
            Add(new CLOSERELAY(), CommandTypeEnum.CLOSERELAY);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new OPENRELAY(), CommandTypeEnum.OPENRELAY);
#endif
            // OPENRELAYNEW and CLOSERELAYNEW sit beside OPENRELAY and CLOSERELAY. The NEW suffix
            // on both the class and the key keeps each pair separate.
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new OPENRELAYNEW(), CommandTypeEnum.OPENRELAYNEW);
#endif
            Add(new CLOSERELAYNEW(), CommandTypeEnum.CLOSERELAYNEW);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new TEMREMIND(), CommandTypeEnum.TEMREMIND);
            Add(new TIMER(), CommandTypeEnum.TIMER);
#endif
            Add(new ALARMCLOCK(), CommandTypeEnum.ALARMCLOCK);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new TIMERNEW(), CommandTypeEnum.TIMERNEW);
#endif
            Add(new VEHICLECONTROL(), CommandTypeEnum.VEHICLECONTROL);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new TIMERWGM(), CommandTypeEnum.TIMERWGM);
#endif
            Add(new TTS(), CommandTypeEnum.TTS);
            Add(new RESET(), CommandTypeEnum.RESET);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new SYNCHRONOUSMIL(), CommandTypeEnum.SYNCHRONOUSMIL);
            Add(new MAXSPEED(), CommandTypeEnum.MAXSPEED);
            Add(new MESSAGETOUC(), CommandTypeEnum.MESSAGETOUC);
            Add(new LOCATIONMODENEW(), CommandTypeEnum.LOCATIONMODENEW);
            Add(new WORKMODE_1_0(), CommandTypeEnum.WORKMODE_1_0);
#endif
            Add(new VEHICLECONTROLNEW(), CommandTypeEnum.VEHICLECONTROLNEW);
            Add(new UPGRADEROM(), CommandTypeEnum.UPGRADEROM);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new BELLSWITCH(), CommandTypeEnum.BELLSWITCH);
            Add(new OBDOFF(), CommandTypeEnum.OBDOFF);
            Add(new BEGIN_REC(), CommandTypeEnum.BEGIN_REC);
#endif
            Add(new END_REC(), CommandTypeEnum.END_REC);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new SPEED_LIMIT(), CommandTypeEnum.SPEED_LIMIT);
            Add(new THTEST(), CommandTypeEnum.THTEST);
#endif
            Add(new RFID_SET(), CommandTypeEnum.RFID_SET);
            Add(new WAKEUP_TIME(), CommandTypeEnum.WAKEUP_TIME);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new STALLING(), CommandTypeEnum.STALLING);
            Add(new SPEED_LIMIT_CANCEL(), CommandTypeEnum.SPEED_LIMIT_CANCEL);
            Add(new REGULARLYWORK(), CommandTypeEnum.REGULARLYWORK);
#endif
            // The JX_Driver qualifier selects the driving-record handlers from that namespace.
            // Their keys have no prefix, so the enum value alone identifies them.
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new JX_Driver.DRIVING_RECORD_SETTING(), CommandTypeEnum.DRIVING_RECORD_SETTING);
#endif
            Add(new JX_Driver.DRIVING_RECORD_READ(), CommandTypeEnum.DRIVING_RECORD_READ);
            // The four grouped registrations run last, after every inline Add. Moving them earlier
            // changes only the order in which keys reach Add. Whether that matters depends on how
            // Add treats an order or a repeated key.
            MTS_BMS();
            MY_BMS();
            BMS();
            SN();
        }

        /// <summary>
        /// This method is public and adds entries on every call. Calling it again after
        /// construction repeats all fifteen Add calls with the same keys. The result of that
        /// depends entirely on how Add handles a key it has already seen.
        /// </summary>
        public void SN()
        {
            // The Selnedor handlers reuse command meanings registered earlier, such as FINDCAR,
            // OPENTRUNK, STALLING, SAFEON and SAFEOFF. They stay separate only through the SN_
            // prefix on both the class and the key.
            Add(new Selnedor.SN_OPEN_LOCK(), CommandTypeEnum.SN_OPEN_LOCK);
            Add(new Selnedor.SN_CLOSE_LOCK(), CommandTypeEnum.SN_CLOSE_LOCK);
            Add(new Selnedor.SN_FINDCAR(), CommandTypeEnum.SN_FINDCAR);
            Add(new Selnedor.SN_OPENTRUNK(), CommandTypeEnum.SN_OPENTRUNK);
            Add(new Selnedor.SN_STALLING(), CommandTypeEnum.SN_STALLING);
            Add(new Selnedor.SN_IGNITION(), CommandTypeEnum.SN_IGNITION);
            Add(new Selnedor.SN_OPEN_EMERGENCY_LAMP(), CommandTypeEnum.SN_OPEN_EMERGENCY_LAMP);
            Add(new Selnedor.SN_CLOSE_EMERGENCY_LAMP(), CommandTypeEnum.SN_CLOSE_EMERGENCY_LAMP);
            Add(new Selnedor.SN_SAFEON(), CommandTypeEnum.SN_SAFEON);
            Add(new Selnedor.SN_SAFEOFF(), CommandTypeEnum.SN_SAFEOFF);
            Add(new Selnedor.SN_OPEN_BIGLIGHT(), CommandTypeEnum.SN_OPEN_BIGLIGHT);
            Add(new Selnedor.SN_CLOSE_BIGLIGHT(), CommandTypeEnum.SN_CLOSE_BIGLIGHT);
            Add(new Selnedor.SN_FALLING_WINDOW(), CommandTypeEnum.SN_FALLING_WINDOW);
            Add(new Selnedor.SN_LIFTING_WINDOW(), CommandTypeEnum.SN_LIFTING_WINDOW);
            Add(new Selnedor.SN_DROP_JOINT(), CommandTypeEnum.SN_DROP_JOINT);
        }
        /// <summary>
        /// Like SN, this method is public and is already called once from the constructor, so any
        /// further call re-adds the same BMS keys. The handlers come from the JT808.BMS namespace.
        /// The similarly named ones registered earlier come from BD01_BMS, and the two sets are
        /// told apart only by their CommandTypeEnum values.
        /// </summary>
        public void BMS()
        {

#if MISSING_BUILDERS // the builder class is not in the source
           Add(new JT808.BMS.BMS_READ_CHAR(), CommandTypeEnum.BMS_READ_CHAR);
           Add(new JT808.BMS.BMS_READ_DIS(), CommandTypeEnum.BMS_READ_DIS);
           Add(new JT808.BMS.BMS_READ_MA(), CommandTypeEnum.BMS_READ_MA);
           Add(new JT808.BMS.BMS_READ_ADD(), CommandTypeEnum.BMS_READ_ADD);
           Add(new JT808.BMS.BMS_READCCSZ(), CommandTypeEnum.BMS_READCCSZ);
           Add(new JT808.BMS.BMS_REDA(), CommandTypeEnum.BMS_REDA);
           Add(new JT808.BMS.BMS_CONUP(), CommandTypeEnum.BMS_CONUP);
           Add(new JT808.BMS.BMS_DATADCOM(), CommandTypeEnum.BMS_DATADCOM);
           Add(new JT808.BMS.BMS_DATADIST(), CommandTypeEnum.BMS_DATADIST);
#endif

#if MISSING_BUILDERS // the builder class is not in the source
           Add(new JT808.BMS.BMS_MOSCHAR_ONOFF(), CommandTypeEnum.BMS_MOSCHAR_ONOFF);
            Add(new JT808.BMS.BMS_MOSDIS_ONOFF(), CommandTypeEnum.BMS_MOSDIS_ONOFF);
            Add(new JT808.BMS.BMS_UUID(), CommandTypeEnum.BMS_UUID);
            Add(new JT808.BMS.BMS_CALI(), CommandTypeEnum.BMS_CALI);
            Add(new JT808.BMS.BMS_ADD(), CommandTypeEnum.BMS_ADD);
            Add(new JT808.BMS.BMS_FASE(), CommandTypeEnum.BMS_FASE);
            Add(new JT808.BMS.BMS_SY(), CommandTypeEnum.BMS_SY);
            Add(new JT808.BMS.BMS_LS(), CommandTypeEnum.BMS_LS);
            Add(new JT808.BMS.BMS_TS(), CommandTypeEnum.BMS_TS);
#endif

#if MISSING_BUILDERS // the builder class is not in the source
            Add(new JT808.BMS.BMS_READ(), CommandTypeEnum.BMS_READ);
            Add(new JT808.BMS.BMS_REBOOT(), CommandTypeEnum.BMS_REBOOT);
            Add(new JT808.BMS.BMS_REFRESH(), CommandTypeEnum.BMS_REFRESH);
            Add(new JT808.BMS.BMS_FACTORY(), CommandTypeEnum.BMS_FACTORY);
            Add(new JT808.BMS.BMS_SETTING(), CommandTypeEnum.BMS_SETTING);
            Add(new JT808.BMS.BMS_GET_COUNT(), CommandTypeEnum.BMS_GET_COUNT);
            Add(new JT808.BMS.BMS_CHARGE_SETTING(), CommandTypeEnum.BMS_CHARGE_SETTING);
            Add(new JT808.BMS.BMS_VERIFICATION_PASSWORD(), CommandTypeEnum.BMS_VERIFICATION_PASSWORD);
#endif
            
        }

        /// <summary>
        /// These handlers come from G18_BMS01, and every key carries a _G18 suffix. That keeps them
        /// distinct from BMS_REFRESH and BMS_READ, which are registered in BMS(). If a suffix is
        /// dropped, two handlers share one key.
        /// </summary>
        public void MY_BMS()
        {
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new G18_BMS01.BMS_REFRESH_G18(), CommandTypeEnum.BMS_REFRESH_G18);
            Add(new G18_BMS01.BMS_READ_G18_EX0(), CommandTypeEnum.BMS_READ_G18_EX0);
            Add(new G18_BMS01.BMS_READ_G18_EX1(), CommandTypeEnum.BMS_READ_G18_EX1);
            Add(new G18_BMS01.BMS_READ_G18_EX2(), CommandTypeEnum.BMS_READ_G18_EX2);
#endif
        }

        /// <summary>
        /// The MTS_ prefix on each key keeps these distinct from the plain BMS_READ, BMS_REFRESH,
        /// BMS_SETTING and BMS_FACTORY keys in BMS(). The handler class names match those others
        /// apart from the prefix, so the namespace qualifier is what picks the right type.
        /// </summary>
        public void MTS_BMS()
        {
            Add(new JT808.MTS_BMS.MTS_BMS_READ(), CommandTypeEnum.MTS_BMS_READ);
            Add(new JT808.MTS_BMS.MTS_BMS_REFRESH(), CommandTypeEnum.MTS_BMS_REFRESH);
            Add(new JT808.MTS_BMS.MTS_BMS_SETTING(), CommandTypeEnum.MTS_BMS_SETTING);
            Add(new JT808.MTS_BMS.MTS_BMS_FACTORY(), CommandTypeEnum.MTS_BMS_FACTORY);
        }


    }
}
