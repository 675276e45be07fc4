using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    internal class SFON : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // The fields 0,0 are fixed, and CanReply is left at its default.
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes($"*HQ,{parameters.Macid},S6,{Assembles.GetTime},0,0#")
            };
        }
    }
}
