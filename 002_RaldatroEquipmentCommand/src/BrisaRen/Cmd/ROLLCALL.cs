/*
 * Builds the same AP00 frame as CALLTHEROLL, with no payload, for the device in parameters.Macid;
 * the parameter string is not read.
 */
namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    /// <summary>
    /// 点名<para></para>
    /// 点名指令，目的是召唤终端回传位置信息<para></para>
    /// (ID + AP00)<para></para>
    /// </summary>
    class ROLLCALL : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            return new Data.CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "AP00")
            };
        }
    }
}
