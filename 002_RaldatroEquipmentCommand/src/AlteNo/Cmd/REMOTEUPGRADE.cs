using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    internal class REMOTEUPGRADE:CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Param.Data goes in unchanged, and unlike the other *HQ packets there is no time
            // field.
            string str = $"*HQ,{parameters.Macid},UP,{parameters.Param.Data}#";
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(str),
                CanReply = Data.ReplyEnum.NO
            };
        }
    }
}
