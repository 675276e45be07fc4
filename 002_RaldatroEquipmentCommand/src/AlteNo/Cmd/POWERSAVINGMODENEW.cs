using Raldatro.EquipmentCommand.Data;
using System.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// Power saving; 100DS takes a short SMOD text without the device id, other models get *HQ SAV.
    /// </summary>
    internal class POWERSAVINGMODENEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string MacName = parameters.GetExtend("MacName");
            // Built for every model but sent only on the 100DS branch.
            string str = $"SMOD,123456#";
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
                    Data = Encoding.ASCII.GetBytes($"*HQ,{parameters.Macid},SAV,{Assembles.GetTime}#"),
                    
                };
            }
        }
    }
}
