using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVoOld2.Cmd
{
    /// <summary>
    /// 停止录音（只适用于当前)
    /// 规格：ENDTAP#
    /// 举例:ENDTAP#
    /// </summary>
    class ENDTAPENEW : CreateCommandAbstract
    {
        /// <summary>
        /// 创建指令
        /// </summary>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            // Reads the macName extension. The bytes built below do not depend on it.
            string macName = parameters.GetExtend("macName");
            CmdResultData result = new CmdResultData();
            // Passes the single byte 0x0B to Assemble0A instead of text. The command expects
            // response code 0x80 and allows a reply.
            result.Data = Assembles.Assemble0A(0x0B);
            result.RespondCode = new byte[] { 0x80 };
            result.CanReply = ReplyEnum.YES;
            return result;
        }
    }
}
