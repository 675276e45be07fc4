using Raldatro.EquipmentCommand.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    ///<summary>
    /// 呼叫车辆<para></para>
    ///<para>
    ///握手信息，可作为看门狗使用<para></para>
    ///(ID +AZ01 [数据包] )<para></para>
    ///	-数据包 ： 02	数据长度<para></para>
    ///               0 +1	<para></para>
    /// 指令类型 +时间戳    反馈码（1）	数据
    ///</para>
    ///<para>含义</para>
    ///   指令类型 为0x01呼叫车辆的数据包<para></para>
    ///	反馈码<para></para>
    /// 00h发送成功<para></para>
    ///01h未取得时间戳UTC日期不对致使无法发送<para></para>
    /// </summary>
    class CALLCAR : CreateCommandAbstract
    {
        /// <summary>
        /// Sends a fixed call packet and takes no parameters. The shared Assemble helper adds the
        /// terminal ID framing.
        /// </summary>
        public override CmdResultData Create(ParamData parameters)
        {
            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(parameters.Macid, "AZ01T007");
            return result;
        }
    }
}
