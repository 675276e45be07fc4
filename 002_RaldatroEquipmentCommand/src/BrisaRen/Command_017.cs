namespace Raldatro.EquipmentCommand.BrisaRen
{
    /// <summary>
    /// 指令
    /// </summary>
    class Command_017 : CommandAbstract
    {
        public override MacTypeEnum MacType
        {
            get { return MacTypeEnum.BrisaRen; }
        }

        /// <summary>
        /// The base constructor runs the BMS and HYW registrations first, then the base list, then
        /// the virtual AddCommand, so a derived model can change the security entries last.
        /// </summary>
        public Command_017()
        {
            // Battery management commands are registered before the rest; each Add pairs a builder
            // with its command type.
            BMS();
            // LED query and control commands for HYW units.
            HYW();
            #region 基础命令

            // Registrations below map each CommandTypeEnum value to the builder that creates its
            // frame; builders come from several namespaces because this model shares commands with
            // other trackers.
            Add(new Cmd.REC(), CommandTypeEnum.REC);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new Cmd.V_LOWPOWERALM_SET(), CommandTypeEnum.V_LOWPOWERALM_SET);
#endif
            Add(new Cmd.BMS_VERIFICATION_PASSWORD(), CommandTypeEnum.BMS_VERIFICATION_PASSWORD);
            Add(new Cmd.BMS_SET_PASSWORD(), CommandTypeEnum.BMS_SET_PASSWORD);
            Add(new Cmd.CHANGEIP(), CommandTypeEnum.CHANGEIP);
            Add(new Cmd.SORE(), CommandTypeEnum.SORE);
            // The TK202 and TK203 builders are reused here, so arming, report interval and step
            // counting follow those models' frame format.
            Add(new SelneTor.TK202.SENALM(), CommandTypeEnum.SENALM);
            Add(new SelneTor.TK202.ERTTIME(), CommandTypeEnum.ERTTIME);
            Add(new SelneTor.TK202.ROLMode(), CommandTypeEnum.ROLMode);
            Add(new SelneTor.TK202.VSPMode(), CommandTypeEnum.VSPMode);
            Add(new SelneTor.TK202.ERTMode(), CommandTypeEnum.ERTMode);
            Add(new SelneTor.TK202.VSPModeTIME(),CommandTypeEnum.VSPModeTIME);
            Add(new SelneTor.TK203.GETSTEP(),CommandTypeEnum.GETSTEP);
            Add(new SelneTor.TK203.PACETAKING(), CommandTypeEnum.PACETAKING);
            Add(new Cmd.TIMETRACKING(), CommandTypeEnum.TIMETRACKING);
            Add(new Cmd.STAYMODE(), CommandTypeEnum.STAYMODE);
            Add(new Cmd.ALARMCLOCKSET(), CommandTypeEnum.ALARMCLOCKSET);
            Add(new Cmd.FINDCAR(), CommandTypeEnum.FINDCAR);
            Add(new Cmd.SHEDDINGALARM(), CommandTypeEnum.SHEDDINGALARM);
            Add(new Cmd.TIMEZONESET(), CommandTypeEnum.TIMEZONESET);
            Add(new Cmd.LOWPOWERALARM(), CommandTypeEnum.LOWPOWERALARM);
            Add(new Cmd.NEWFAMILYNUMBERS(), CommandTypeEnum.NEWFAMILYNUMBERS);
            Add(new Cmd.CALLTHEROLL(), CommandTypeEnum.CALLTHEROLL);
            Add(new Cmd.PASSTHROUGH_S(), CommandTypeEnum.PASSTHROUGH_S);
            Add(new CWS.PICTURETIME(), CommandTypeEnum.PICTURETIME);
            Add(new CWS.GAMERNEW(),CommandTypeEnum.GAMERNEW);
            Add(new Cmd.TIMERNEW(), CommandTypeEnum.TIMERNEW);
            Add(new Cmd.TAPENEW(), CommandTypeEnum.TAPENEW);
            Add(new Cmd.SHOUTDOWN(), CommandTypeEnum.SHOUTDOWN);
            Add(new Cmd.LOCATIONMODENEW(), CommandTypeEnum.LOCATIONMODENEW);
            Add(new Cmd.SENDS(), CommandTypeEnum.SENDS);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new Cmd.TIMING(), CommandTypeEnum.TIMING);
#endif
            Add(new Cmd.ALARMCLOCK(), CommandTypeEnum.ALARMCLOCK);
            Add(new Cmd.REALTIME(), CommandTypeEnum.REALTIME);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new Cmd.ZREALTIME(), CommandTypeEnum.ZREALTIME);
#endif
            Add(new Cmd.LONGSTANDBYMODE(), CommandTypeEnum.LONGSTANDBYMODE);
            Add(new Cmd.SETSLEEPPATTERN(), CommandTypeEnum.SETSLEEPPATTERN);
            Add(new Cmd.CONTINUITYWORK(), CommandTypeEnum.CONTINUITYWORK);
            Add(new Cmd.TIMESPAN(), CommandTypeEnum.TIMESPAN);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new Cmd.OPENRELAY(), CommandTypeEnum.OPENRELAY);
            Add(new Cmd.CLOSERELAY(), CommandTypeEnum.CLOSERELAY);
#endif
            Add(new Cmd.CIRCULARENCLOSURE(), CommandTypeEnum.CIRCULARENCLOSURE);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new Cmd.RESET(), CommandTypeEnum.RESET);
            Add(new Cmd.SCHEDMSG(), CommandTypeEnum.SCHEDMSG);
#endif
            Add(new Cmd.SETSPEED(), CommandTypeEnum.SETSPEED);
            Add(new Cmd.GPSINTERVAL(), CommandTypeEnum.GPSINTERVAL);
            Add(new Cmd.EXERCISEINTERVAL(), CommandTypeEnum.EXERCISEINTERVAL);
            Add(new Cmd.RUNANDSTOPUPINTERVAL(), CommandTypeEnum.RUNANDSTOPUPINTERVAL);
            Add(new Cmd.SETALARM(), CommandTypeEnum.SETALARM);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new Cmd.GETVERSION(), CommandTypeEnum.GETVERSION);
#endif
            Add(new Cmd.LOCKDOOR(), CommandTypeEnum.LOCKDOOR);
            Add(new Cmd.OPENDOOR(), CommandTypeEnum.OPENDOOR);
            Add(new Cmd.OPENWINDOW(), CommandTypeEnum.OPENWINDOW);
            Add(new Cmd.LOCKWINDOW(), CommandTypeEnum.LOCKWINDOW);
            Add(new Cmd.JAMMERCLOSE(), CommandTypeEnum.JAMMERCLOSE);
            Add(new Cmd.JAMMERPWD(), CommandTypeEnum.JAMMERPWD);
            Add(new Cmd.CERTIGIER(), CommandTypeEnum.CERTIGIER);
            Add(new Cmd.SETCUSTODY(), CommandTypeEnum.SETCUSTODY);
            Add(new Cmd.SERIALCMD(), CommandTypeEnum.SERIALCMD);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new Cmd.VOICELIGHTSEEKCAR(), CommandTypeEnum.VOICELIGHTSEEKCAR);
#endif
            Add(new Cmd.AIRCONDITIONSWITCH(), CommandTypeEnum.AIRCONDITIONSWITCH);
            Add(new Cmd.CHARGESET(), CommandTypeEnum.CHARGESET);
            Add(new Cmd.SPEEDLIMIT(), CommandTypeEnum.SPEEDLIMIT);
            Add(new Cmd.STATUS(), CommandTypeEnum.STATUS);
            Add(new Cmd.CALLCAR(), CommandTypeEnum.CALLCAR);
            Add(new Cmd.PETREGIONAL(), CommandTypeEnum.PETREGIONAL);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new Cmd.VIDEO(), CommandTypeEnum.VIDEO);
#endif
            Add(new Cmd.PICTURE(), CommandTypeEnum.PICTURE);
            Add(new Cmd.SETTIMEZONE(), CommandTypeEnum.SETTIMEZONE);
            Add(new Cmd.ROLLCALL(), CommandTypeEnum.ROLLCALL);
            Add(new Cmd.GETSIM(), CommandTypeEnum.GETSIM);

            // Ads, navigation, family numbers and parameter commands follow in the same table.
            Add(new Cmd.ADVERTISING(), CommandTypeEnum.ADVERTISING);
            Add(new Cmd.GAMER(), CommandTypeEnum.GAMER);
            Add(new Cmd.SETHOMEADDRESS_MAC(), CommandTypeEnum.SETHOMEADDRESS_MAC);
            Add(new Cmd.SETHOMEADDRESS_SSID(), CommandTypeEnum.SETHOMEADDRESS_SSID);
            Add(new Cmd.FLOWLIMITATION(), CommandTypeEnum.FLOWLIMITATION);
            Add(new Cmd.SETTINGTIMING(), CommandTypeEnum.SETTINGTIMING);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new Cmd.TRACKINGDORMANCY(), CommandTypeEnum.TRACKINGDORMANCY);
#endif
            Add(new Cmd.LOCATIONMODE(), CommandTypeEnum.LOCATIONMODE);
            Add(new Cmd.SATNAV(), CommandTypeEnum.SATNAV);
            Add(new Cmd.CLOSALARM(), CommandTypeEnum.CLOSALARM);
            Add(new Cmd.FAMILYNUMBERS(), CommandTypeEnum.FAMILYNUMBERS);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new Cmd.WHITELIST(), CommandTypeEnum.WHITELIST);
#endif
            Add(new Cmd.CLOSETHISALARMVOICE(), CommandTypeEnum.CLOSETHISALARMVOICE);
            Add(new Cmd.ALARMSWITCH(), CommandTypeEnum.ALARMSWITCH);
            Add(new Cmd.APPOINTMENTSATNAV(), CommandTypeEnum.APPOINTMENTSATNAV);
            Add(new Cmd.PARAM(), CommandTypeEnum.PARAM);
            Add(new Cmd.SETPARAM(), CommandTypeEnum.SETPARAM);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new Cmd.TTS(), CommandTypeEnum.TTS);
#endif
            Add(new Cmd.FLASHOFLIGHT(), CommandTypeEnum.FLASHOFLIGHT);
            Add(new Cmd.BLUETOOTHMATH(), CommandTypeEnum.BLUETOOTHMATH);
            Add(new Cmd.MODESWITCH(), CommandTypeEnum.MODESWITCH);
            Add(new Cmd.TAPE(), CommandTypeEnum.TAPE);
            Add(new Cmd.LIVEBROADCAST(), CommandTypeEnum.LIVEBROADCAST);
            Add(new Cmd.GETICCID(), CommandTypeEnum.GETICCID);
            // Called last, from the constructor, so an override in a derived class runs before
            // that class's own constructor body.
            AddCommand();
            #endregion

        }

        /// <summary>
        /// Registers the two LED commands.
        /// </summary>
        private void HYW()
        {
            Add(new HYW.HYW_Query_LED_Status(), CommandTypeEnum.HYW_Query_LED_Status);
            Add(new HYW.HYW_Control_LED_Setting(), CommandTypeEnum.HYW_Control_LED_Setting);
        }

        /// <summary>
        /// BMS
        /// </summary>
        private void BMS()
        {
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new BMS.BMS_SY(), CommandTypeEnum.BMS_SY);
            Add(new BMS.BMS_LS(), CommandTypeEnum.BMS_LS);
            Add(new BMS.BMS_TS(), CommandTypeEnum.BMS_TS);
            Add(new BMS.BMS_LOCK(), CommandTypeEnum.BMS_LOCK);
            Add(new BMS.BMS_READ(), CommandTypeEnum.BMS_READ);
            Add(new BMS.BMS_UNLOCK(), CommandTypeEnum.BMS_UNLOCK);
            Add(new BMS.BMS_REBOOT(), CommandTypeEnum.BMS_REBOOT);
            Add(new BMS.BMS_SETTIME(), CommandTypeEnum.BMS_SETTIME);
            Add(new BMS.BMS_REFRESH(), CommandTypeEnum.BMS_REFRESH);
            Add(new BMS.BMS_FACTORY(), CommandTypeEnum.BMS_FACTORY);
            Add(new BMS.BMS_SETTING(), CommandTypeEnum.BMS_SETTING);
            Add(new BMS.BMS_GET_VERSION(), CommandTypeEnum.BMS_GET_VERSION);
            Add(new BMS.BMS_OpenBalance(), CommandTypeEnum.BMS_OpenBalance);
            Add(new BMS.BMS_CloseBalance(), CommandTypeEnum.BMS_CloseBalance);
            Add(new BMS.BMS_OpenChargeMOS(), CommandTypeEnum.BMS_OpenChargeMOS);
            Add(new BMS.BMS_CloseChargeMOS(), CommandTypeEnum.BMS_CloseChargeMOS);
            Add(new BMS.BMS_OpenDischargeMOS(), CommandTypeEnum.BMS_OpenDischargeMOS);
            Add(new BMS.BMS_CloseDischargeMOS(), CommandTypeEnum.BMS_CloseDischargeMOS);
            Add(new BMS.BMS_OpenSpecialCharger(), CommandTypeEnum.BMS_OpenSpecialCharger);
            Add(new BMS.BMS_CloseSpecialCharger(), CommandTypeEnum.BMS_CloseSpecialCharger);
#endif
            Add(new MC2600.BMS_FD_Query(), CommandTypeEnum.BMS_FD_Query);
        }

        /// <summary>
        /// 多态的方式添加命令
        /// </summary>
        protected virtual void AddCommand()
        {
            Add(new Cmd.FIND(), CommandTypeEnum.FIND);
#if MISSING_BUILDERS // the builder class is not in the source
            Add(new Cmd.SAFEON(), CommandTypeEnum.SAFEON);
            Add(new Cmd.SAFEOFF(), CommandTypeEnum.SAFEOFF);
#endif
        }
    }
}
