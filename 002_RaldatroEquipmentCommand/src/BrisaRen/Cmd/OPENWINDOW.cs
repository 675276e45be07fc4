/*
 * Sends the fixed command AV611, which differs from LOCKWINDOW's AV610 only in the last digit;
 * Create reads no parameter value.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    /// <summary>
    /// 开车窗<para></para>
    /// (ID +AV61+P1)<para></para>
    /// P1：间隔时间：0~255秒
    /// </summary>
    class OPENWINDOW : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "AV611")
            };
        }
    }
}
