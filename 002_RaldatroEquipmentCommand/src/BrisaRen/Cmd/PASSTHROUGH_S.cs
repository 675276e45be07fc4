/*
 * Forwards the caller's parameter string unchanged as the TC00 payload, expects a reply, and
 * records the two-byte RespondCode 0xCC 0x00 on the result.
 */
using System.Security.AccessControl;
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
  /// <summary>
  /// 通过式串口命令<para></para>
  /// (ID +TC00 + 数据包[目标ID+数据长度+数据内容])<para></para>
  /// 数据包：<para></para>
  /// 目标ID：BYTE[]{长度不足前置0}<para></para>
  /// 数据长度：[0--找ID]<para></para>
  /// 数据内容：[BYTE[]指令+数据包]除指令找ID 剩余查看各指令<para></para>
  /// 响应数据包：命令响应数据通过AT指令返回给平台，通常为：响应前端0xCC命令，03(XXXXXXXXXXXXXXX)<para></para>
  /// XXXXXXXXXXXXXXX为目标终端的ID号，ID号不足15为前置0补够15位（如：003XXXXXXXXXXXXXX）; （XXXXXXXX为命令的响应数据）<para></para>
  /// </summary>
  class PASSTHROUGH_S : CreateCommandAbstract
  {
    public override CmdResultData Create(ParamData parameters)
    {
      CmdResultData result = new CmdResultData();
      result.Data = Assembles.Assemble(parameters.Macid, "TC00", parameters.Param.Data);
      result.CanReply = ReplyEnum.YES;
      // RespondCode holds two bytes here, while LIVEBROADCAST sets a single 0x01.
      result.RespondCode = new byte[] { 0xCC, 0x00 };
      return result;
    }
  }

}
