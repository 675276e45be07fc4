using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// Timer interval; 100DS takes a tmod text without the device id.
    /// </summary>
    internal class TIM : CreateCommandAbstract
    {
   

        public override CmdResultData Create(ParamData parameters)
        {
            string MacName = parameters.GetExtend("MacName");
            
            if (MacName=="100DS")
            {
                string str1= $"tmod,123456,{parameters.Param.Data}#"; 
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes(str1)
                };
            }
            // Every model other than 100DS reaches this *HQ TIM form, with CanReply left at its
            // default.
            string str = $"*HQ,{parameters.Macid},TIM,{Assembles.GetTime},{parameters.Param.Data}#";
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(str),//字符串转化为数组
                
            };
        }
    }
}
