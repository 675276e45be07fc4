/*
 * Registers the XY_069_ZW command set, and the seven builders added here all frame their payload
 * through MOSAIC.
 */
using Raldatro.EquipmentCommand.ZW.Cmd;

namespace Raldatro.EquipmentCommand.ZW
{
    /// <summary>
    /// 正威
    /// </summary>
    internal class Command_069 : CommandAbstract
    {
        public override MacTypeEnum MacType
        {
            get { return MacTypeEnum.XY_069_ZW; }
        }

        public Command_069()
        {
            this.Add(new PARAM(), CommandTypeEnum.PARAM);//打开关闭位置上报
            // RESET here resolves to ZW.Cmd.RESET through the using directive, not to the ZGX
            // class of the same name.
            this.Add(new RESET(), CommandTypeEnum.RESET);//车载机复位
            // SETWEEK and ALARMCLOCK both produce command byte 0x04 with the same 11-byte layout.
            this.Add(new SETWEEK(), CommandTypeEnum.SETWEEK);
            //注：设置上报功能（设置工作模式，看向秒回复）
            this.Add(new TIMERNEW(), CommandTypeEnum.TIMERNEW);//设置终端精视上报间隔
            this.Add(new CLOSALARM(), CommandTypeEnum.CLOSALARM);//盗警消除
            this.Add(new ALARMCLOCK(), CommandTypeEnum.ALARMCLOCK);//闹钟报警功能设置
            this.Add(new MESSAGETOUC(), CommandTypeEnum.MESSAGETOUC);//给终端信息
        }
    }
}
