using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    internal class NOR : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
           
            // CanReply is left at its default here; the packet carries only the time from
            // Assembles.GetTime.
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes($"*HQ,{parameters.Macid},NOR,{Assembles.GetTime}#")//字符串转化为数组
            };
        }

     
    }
}
