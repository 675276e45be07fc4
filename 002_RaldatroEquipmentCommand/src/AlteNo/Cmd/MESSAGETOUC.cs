using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// Sends Param.Data as raw ASCII with no header, id or terminator added.
    /// </summary>
    internal class MESSAGETOUC : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {

           
            // Non-ASCII characters in Param.Data become '?' under ASCII encoding.
            return new CmdResultData
            {
                Data =Encoding.ASCII.GetBytes(parameters.Param.Data),//字符串转化为数组
                CanReply = Data.ReplyEnum.NO
            };

        }
    }
}
