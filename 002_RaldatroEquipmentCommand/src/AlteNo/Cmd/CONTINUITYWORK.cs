/*
 * Builds a bare DW command from what Command_020.GetValue returns for Param.Data and 3. The
 * command has no device id, no time and no # terminator, and it expects a reply. Its output
 * matches SINGEL_WORKS byte for byte.
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 单次工作
    /// </summary>
    class CONTINUITYWORK : CreateCommandAbstract
    {

        /// <summary>
        /// 单次工作
        /// <para>参数：</para>
        /// <para>轨迹上报时间间隔，单位：秒，范围 00~99999</para>
        /// <para>例：DW10，设置 10 秒</para>
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            var item1 = Command_020.GetValue(parameters.Param.Data, 3);
            return new CmdResultData()
            {
                CanReply = ReplyEnum.YES,
                Data = Encoding.ASCII.GetBytes($"DW{item1}")
            };
        }
    }
}
