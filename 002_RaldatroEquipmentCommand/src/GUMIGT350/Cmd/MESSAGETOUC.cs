/*
 * Creates a GT350 command whose text is the caller's parameter string, passed unchanged to
 * Assemble. The expected response code is 0x80, and CanReply keeps its default.
 */
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.GalnoVoOld2;

namespace Raldatro.EquipmentCommand.GUMIGT350.Cmd
{
    /// <summary>
    /// 定位指令
    /// 规格：timingBtn#
    /// 举例:timingBtn#
    /// </summary>
    class MESSAGETOUC : CreateCommandAbstract
    {
        /// <summary>
        /// 创建指令
        /// </summary>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(parameters.Param.Data);
            result.RespondCode = new byte[] { 0x80 };
            return result;
        }
    }
}
