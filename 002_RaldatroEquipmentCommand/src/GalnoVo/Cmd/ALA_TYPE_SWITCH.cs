/*
 * Builds the vibration-alarm setting command: the raw parameter, for example "1", becomes "1#", is
 * framed by Assembles.Assemble, and is marked as needing no reply.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// 震动警报器设置
    /// </summary>
    internal class ALA_TYPE_SWITCH : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string content = string.Format("{0}#", parameters.Param.Data);
            return new CmdResultData
            {
                Data = Assembles.Assemble(content),
                CanReply=ReplyEnum.NO
            };
        }
    }
}
