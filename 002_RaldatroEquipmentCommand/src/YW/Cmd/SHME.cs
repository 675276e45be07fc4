using Raldatro.EquipmentCommand.Text;
using System.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.YW.Cmd
{
    /// <summary>
    /// 心跳包间隔时间
    /// </summary>
    class SHME : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Sends Param.Data as ASCII bytes exactly as given, with no Model prefix or framing
            // added.
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(parameters.Param.Data),
                CanReply = ReplyEnum.NO
            };
        }
    }

}
