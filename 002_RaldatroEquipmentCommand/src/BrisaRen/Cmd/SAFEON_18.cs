/*
 * Sends the fixed command AZ01T000 with no payload and leaves CanReply at its default;
 * parameters.Param is not read. SAFEOFF_18 builds the matching AZ01T111 frame the same way.
 */
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;
namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    /// <summary>
    /// 防拆保护<para></para>
    /// 参数:ID + AZ01 +[数据包]<para></para>
    /// 数据包:<para></para>
    //船务防护:T000<para></para>
    //人力防护:T111<para></para>
    /// 示例:ID+AZ01T000<para></para>
    /// 解释:成功启动船务防护的响应信息
    /// </summary>
    class SAFEON_18 : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "AZ01T000")
            };
        }
    }
}
