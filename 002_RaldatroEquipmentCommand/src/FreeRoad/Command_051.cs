/*
 * Registers the FreeRoad command builders under their CommandTypeEnum values for the FreeRoad
 * device type. The first ten come from FreeRoad.Cmd and frame through Assembles. The sixteen ZYL
 * builders come from FreeRoad.Three and frame through AssemblesThree.
 */
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.FreeRoad.Cmd;
using Raldatro.EquipmentCommand.FreeRoad.Three;

namespace Raldatro.EquipmentCommand.FreeRoad
{
    /// <summary>
    /// 飞乐鸟命令集(2代)
    /// </summary>
    class Command_051 : CommandAbstract
    {
        /// <summary>
        /// 设备类型
        /// </summary>
        public override MacTypeEnum MacType => MacTypeEnum.FreeRoad;

        /// <summary>
        /// 构造方法
        /// </summary>
        public Command_051()
        {
            // SAFEON and SAFEOFF send the same codes as ZYLSAFEON and ZYLSAFEOFF. Both assemblers
            // give identical bytes, so each pair yields the same frame for the same device id.
            Add(new SAFEON(), CommandTypeEnum.SAFEON);
            Add(new SAFEOFF(), CommandTypeEnum.SAFEOFF);
            Add(new OPENTRUNK(), CommandTypeEnum.OPENTRUNK);
            Add(new CLOSERELAY(), CommandTypeEnum.CLOSERELAY);
            Add(new OPENRELAY(), CommandTypeEnum.OPENRELAY);
            Add(new REGIONAL(), CommandTypeEnum.REGIONAL);
            Add(new CALLCAR(), CommandTypeEnum.CALLCAR);
            Add(new OPENENGINE(), CommandTypeEnum.OPENENGINE);
            Add(new CLOSEENGINE(), CommandTypeEnum.CLOSEENGINE);
            Add(new MAXSPEED(), CommandTypeEnum.MAXSPEED);

            // Several ZYL builders read Param.Data: some zero-pad it to two characters, and others
            // append it unchanged.
            Add(new ZYLONlINE(), CommandTypeEnum.ZYLONlINE);
            Add(new ZYLCENTRALCOMMAND(), CommandTypeEnum.ZYLCENTRALCOMMAND);
            Add(new ZYLSAFEON(), CommandTypeEnum.ZYLSAFEON);
            Add(new ZYLSAFEOFF(), CommandTypeEnum.ZYLSAFEOFF);
            Add(new ZYLOPENORCLOSERELAY(), CommandTypeEnum.ZYLOPENORCLOSERELAY);
            Add(new ZYLREMOTEBOOT(), CommandTypeEnum.ZYLREMOTEBOOT);
            Add(new ZYLPASSTHROUGH(), CommandTypeEnum.ZYLPASSTHROUGH);
            Add(new ZYLPARAM(), CommandTypeEnum.ZYLPARAM);
            Add(new ZYLREPAIRMODLE(), CommandTypeEnum.ZYLREPAIRMODLE);
            Add(new ZYLRESET(), CommandTypeEnum.ZYLRESET);
            Add(new ZYLREGULARLY(), CommandTypeEnum.ZYLREGULARLY);
            Add(new ZYLDEVICETEMPERATURE(), CommandTypeEnum.ZYLDEVICETEMPERATURE);
            Add(new ZYLDEVICEEDITION(), CommandTypeEnum.ZYLDEVICEEDITION);
            Add(new ZYLCLOSETHISALARM(), CommandTypeEnum.ZYLCLOSETHISALARM);
            Add(new ZYLUPGRADE(), CommandTypeEnum.ZYLUPGRADE);
            Add(new ZYLCLOSEGPS(), CommandTypeEnum.ZYLCLOSEGPS);
        }
    }
}
