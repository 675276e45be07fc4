using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// Oil switch: the value "1" sends state 02, and any other value, including null, sends 03.
    /// </summary>
    internal class OILSWITCH : CreateCommandAbstract
    {
        private string ManuId { get; set; }

        /// <summary>
        /// manuId becomes the packet header after '*', for example ZH.
        /// </summary>
        public OILSWITCH(string manuId)
        {
            ManuId = manuId;
        }

        public override CmdResultData Create(ParamData parameters)
        {
          
            string param = parameters.Param.Data;
            // Only the exact string "1" selects 02; "01" or " 1" sends 03.
            if (param=="1")
            {
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes($"*{ManuId},{parameters.Macid},S12,{Assembles.GetTime},02#"),
                };
            }
            else
            {
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes($"*{ManuId},{parameters.Macid},S12,{Assembles.GetTime},03#"),
                };
            }
        }
    }
}
