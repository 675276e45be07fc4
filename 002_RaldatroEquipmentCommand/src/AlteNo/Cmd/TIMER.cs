using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// Timer; HL-K19 uses S71 subcode 22, other models use D1 with the manuId header.
    /// </summary>
    internal class TIMER : CreateCommandAbstract
    {
        private string ManuId { get; set; }

        public TIMER(string manuId)
        {
            ManuId = manuId;
        }

        public override CmdResultData Create(ParamData parameters)
        {

            string MacName = parameters.GetExtend("MacName");
            if (MacName == "HL-K19")
            {
                // The HL-K19 reply is matched on the single byte 149.
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes($"*HQ,{parameters.Macid},S71,{DateTime.Now.ToString("HHmmss")},22,{parameters.Param.Data}#"),
                    CanReply = Data.ReplyEnum.YES,
                    RespondCode = new byte[] { 149 }
                };
            }
            else
            {
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes($"*{ManuId},{parameters.Macid},D1,{Assembles.GetTime},{parameters.Param.Data},1#"),
                  
                };
            }

            
        }
    }
}
