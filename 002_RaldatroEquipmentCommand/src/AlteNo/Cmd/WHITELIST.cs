using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 白名单
    /// </summary>
    internal class WHITELIST : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Param.Data is inserted unchanged as the S9 list.
            string str = $"*HQ,{parameters.Macid},S9,{Assembles.GetTime},{parameters.Param.Data}#";
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(str),//字符串转化为数组
                CanReply = Data.ReplyEnum.NO,
            };
        }
    }
}
