/*
 * Defines the command table for the XY_096_OSN device type. The constructor passes each creator
 * instance, together with its CommandTypeEnum key, to the inherited Add. MacType reports which
 * device type the table serves.
 */
using Raldatro.EquipmentCommand.OSN_NEW.Cmd;

namespace Raldatro.EquipmentCommand.OSN_NEW
{
    /// <summary>
    /// 新协议标准
    /// </summary>
    class Command_096 : CommandAbstract
    {
        /// <summary>
        /// Returns a constant, so the reported type does not depend on which commands are
        /// registered.
        /// </summary>
        public override MacTypeEnum MacType
        {
            get { return MacTypeEnum.XY_096_OSN; }
        }

        /// <summary>
        /// The pairs added here are the commands this table offers. A new command needs its creator
        /// class plus one Add line here, and its key must match the CommandTypeEnum value that
        /// callers request.
        /// </summary>
        public Command_096()
        {
            Add(new GPRSINT(), CommandTypeEnum.GPRSINT);
            Add(new SOSADD(), CommandTypeEnum.SOSADD);
            Add(new DEEP_SLEEP_SET(), CommandTypeEnum.DEEP_SLEEP_SET);
            Add(new GETVERSION(), CommandTypeEnum.GETVERSION);
            Add(new TIMERNEW(), CommandTypeEnum.TIMERNEW);
            Add(new PARAM(), CommandTypeEnum.PARAM);
            Add(new POWERSAVINGMODE(), CommandTypeEnum.POWERSAVINGMODE);
            Add(new SMS_TIME_SET(), CommandTypeEnum.SMS_TIME_SET);            
            Add(new SOSDEL(), CommandTypeEnum.SOSDEL);
            Add(new CALLTHEROLLY(), CommandTypeEnum.CALLTHEROLLY);
            Add(new MAXSPEED(), CommandTypeEnum.MAXSPEED);
            Add(new CLOSE_MAXSPEED(), CommandTypeEnum.CLOSE_MAXSPEED);
            Add(new MOVE_ALARM_SET(), CommandTypeEnum.MOVE_ALARM_SET);
            Add(new MOVE_ALARM_CLOSE(), CommandTypeEnum.MOVE_ALARM_CLOSE);
            Add(new RUN_ALARM_SET(), CommandTypeEnum.RUN_ALARM_SET);
            Add(new RUN_ALARM_CLOSE(), CommandTypeEnum.RUN_ALARM_CLOSE);
            Add(new LISTEN_SET(), CommandTypeEnum.LISTEN_SET);
            Add(new LBSSWICTH(), CommandTypeEnum.LBSSWICTH);
            Add(new LEDSWITCH(), CommandTypeEnum.LEDSWITCH);
            Add(new FALL_ALARM_SET(), CommandTypeEnum.FALL_ALARM_SET);
            Add(new RESET(), CommandTypeEnum.RESET);
            Add(new CHANGEIP(), CommandTypeEnum.CHANGEIP);
            Add(new GPRS_OFF(), CommandTypeEnum.GPRS_OFF);
            Add(new AGPS_SET(), CommandTypeEnum.AGPS_SET);
            Add(new WIFI_LOC(), CommandTypeEnum.WIFI_LOC);

        }

    }
}
