using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// Shutdown; 100DS takes the power text with no terminator, other models get *HQ PWOFF.
    /// </summary>
    internal class SHOUTDOWN : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string MacName = parameters.GetExtend("MacName");
            // Unlike the other 100DS texts this one has no trailing '#'.
            string str = $"power,123456,0";
            if (MacName == "100DS")
            {
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes(str)
                };
            }
            else
            {
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes($"*HQ,{parameters.Macid},PWOFF,{DateTime.Now.ToString("HHmmss")}#"),
                    CanReply = Data.ReplyEnum.NO
                };
            }
            
        }
    }
}
