using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 设置灵敏度
    /// </summary>
    internal class SETSENSITIVITY : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // int.Parse throws if Param.Data is null or not a number.
            int param_position = int.Parse(parameters.Param.Data);
            // The UI and device scales run opposite: 0 becomes 5, and n becomes n-1, so 3 sends 2.
            if (param_position == 0) { param_position = 5;} else { param_position = param_position -1; }//和主机里面的灵敏度相反
          
            
            string str = $"*HQ,{parameters.Macid},LEV,{Assembles.GetTime},{param_position}#";
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(str),//字符串转化为数组
                CanReply = Data.ReplyEnum.NO,
            };
        }
    }
}
