/*
 * Builds a roll-call frame for the device in parameters.Macid from the fixed code AP00 with no
 * payload; the parameter string is not consulted.
 */
namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    /// <summary>
    /// 点名指令，目的是召唤终端回传位置信息<para></para>
    ///(ID + AP00)<para></para>
    /// </summary>
    class CALLTHEROLL : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            Data.CmdResultData result = new Data.CmdResultData();
            result.Data = Assembles.Assemble(parameters.Macid, "AP00");
            return result;
        }
    }
}
