/*
 * Sends the caller's parameter string unchanged as the AR09 sleep-mode payload and marks the
 * result as expecting no reply. SHEDDINGALARM, by contrast, leaves CanReply at its default.
 */
namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    /// <summary>
    /// 睡眠模式设置<para></para>
    /// (ID +AR09 + [数据包] )<para></para>
    /// 数据包：1字节<para></para>
    /// 0表示关闭<para></para>
    /// 1表示打开<para></para>
    /// </summary>
    class SETSLEEPPATTERN : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            return new Data.CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "AR09", parameters.Param.Data),
                CanReply = Data.ReplyEnum.NO
            };
        }
    }
}
