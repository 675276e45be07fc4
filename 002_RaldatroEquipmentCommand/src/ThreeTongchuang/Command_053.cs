/*
 * Registers the ThreeTongchuang command handlers for MacTypeEnum.ThreeTongchuang. The constructor
 * pairs each handler instance with its CommandTypeEnum value through Add. Older and NEW variants
 * are registered side by side under distinct enum values, such as CALL and CALLNEW or FACTORY and
 * FACTORYNEW. Callers therefore choose the frame style and reply handling by command type.
 */
using Raldatro.EquipmentCommand.ThreeTongchuang.Cmd;

namespace Raldatro.EquipmentCommand.ThreeTongchuang
{
    class Command_053 : CommandAbstract
    {
        /// <summary>
        /// Names the device type this handler table serves.
        /// </summary>
        public override MacTypeEnum MacType => MacTypeEnum.ThreeTongchuang;

        /// <summary>
        /// Registers 49 handlers, each a new instance, inside this constructor, so the table is
        /// complete as soon as the object exists.
        /// </summary>
        public Command_053()
        {
            Add(new ALARMCON(), CommandTypeEnum.ALARMCON);
            Add(new VIBRATIONNEW(), CommandTypeEnum.VIBRATIONNEW);
            Add(new TIMNEW(), CommandTypeEnum.TIMNEW);
            Add(new GMT(), CommandTypeEnum.GMT);
            Add(new RECNEW(), CommandTypeEnum.RECNEW);
            Add(new RESETNEW(), CommandTypeEnum.RESETNEW);
            Add(new GETVERSION(), CommandTypeEnum.GETVERSION);
            Add(new SMSALARM(), CommandTypeEnum.SMSALARM);
            Add(new FACTORYNEW(), CommandTypeEnum.FACTORYNEW);
            Add(new IPPORT(), CommandTypeEnum.IPPORT);
            Add(new MONNEW(), CommandTypeEnum.MONNEW);
            Add(new CALLNEW(), CommandTypeEnum.CALLNEW);
            Add(new CENTERNEW(), CommandTypeEnum.CENTERNEW);
            Add(new TIMERNEW(), CommandTypeEnum.TIMERNEW);
            Add(new TRACK_SWITCH(), CommandTypeEnum.TRACK_SWITCH);
            Add(new MESSAGE_CHECK(), CommandTypeEnum.MESSAGE_CHECK);
            Add(new VOC(), CommandTypeEnum.VOC);
            Add(new CENTERDEL(), CommandTypeEnum.CENTERDEL);
            Add(new SENALM(), CommandTypeEnum.SENALM);
            Add(new ONOFF(), CommandTypeEnum.ONOFF);
            Add(new REMOVE_ALARM_SWICTH(), CommandTypeEnum.REMOVE_ALARM_SWICTH);
            Add(new WAKEUP(), CommandTypeEnum.WAKEUP);
            Add(new LBSSWICTH(), CommandTypeEnum.LBSSWICTH);
            Add(new LISTEN_SET(), CommandTypeEnum.LISTEN_SET);
            Add(new MODECHANGE(), CommandTypeEnum.MODECHANGE);
            Add(new SPEEDMAX(), CommandTypeEnum.SPEEDMAX);
            Add(new SHOCKSET(), CommandTypeEnum.SHOCKSET);
            Add(new VOC_ALRM(), CommandTypeEnum.VOC_ALRM);
            Add(new REC(), CommandTypeEnum.REC);
            // CENTER, CALL and FACTORY branch on the MacName extension for MT2535 devices. Their
            // NEW counterparts above always use the plain frame and set CanReply YES.
            Add(new CENTER(), CommandTypeEnum.CENTER);
            Add(new SLAVE(), CommandTypeEnum.SLAVE);
            Add(new CALL(), CommandTypeEnum.CALL);
            Add(new FIND(), CommandTypeEnum.FIND);
            Add(new WHITELIST(), CommandTypeEnum.WHITELIST);
            Add(new SILENCETIME(), CommandTypeEnum.SILENCETIME);
            // PHB throws for an empty list or for more than 12 entries.
            Add(new PHB(), CommandTypeEnum.PHB);
            Add(new CALLTHEROLL(), CommandTypeEnum.CALLTHEROLL);
            Add(new RESET(), CommandTypeEnum.RESET);
            Add(new FACTORY(), CommandTypeEnum.FACTORY);
            Add(new PHONETAP(), CommandTypeEnum.PHONETAP);
            Add(new SOSADD(), CommandTypeEnum.SOSADD);
            // MODESWITCH sends UPLOAD frames, while MODECHANGE above sends SMS mode bodies.
            Add(new MODESWITCH(), CommandTypeEnum.MODESWITCH);
            Add(new SHOUTDOWN(), CommandTypeEnum.SHOUTDOWN);
            Add(new SENDSMS(), CommandTypeEnum.SENDSMS);
            Add(new AUTO_SLEEP_MODE(), CommandTypeEnum.AUTO_SLEEP_MODE);
            Add(new TIME_LOCAL_MODE(), CommandTypeEnum.TIME_LOCAL_MODE);
            Add(new ROLMode(), CommandTypeEnum.ROLMode);
            Add(new TD_ALM_ONOFF(), CommandTypeEnum.TD_ALM_ONOFF);
            Add(new TIMERSET(), CommandTypeEnum.TIMERSET);
        }
    }
}
