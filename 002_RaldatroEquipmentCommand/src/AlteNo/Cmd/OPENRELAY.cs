using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// Open relay, the state paired with 1,0, opposite to CLOSERELAY's 1,1; the branches match
    /// CLOSERELAY.
    /// </summary>
    internal class OPENRELAY : CreateCommandAbstract
    {
        private string ManuId { get; set; }

        public OPENRELAY(string manuId)
        {
            ManuId = manuId;
        }

        public override CmdResultData Create(ParamData parameters)
        {
            string MacName = parameters.GetExtend("MacName");
            // HL-K19 reply is matched on the single byte 146, where close uses 147.
            if (MacName== "HL-K19")//HL-K19主机断油电反馈 93
            {
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes($"*{ManuId},{parameters.Macid},S20,{Assembles.GetTime},1,0#"),//*ZH,2625200001,S20,112126,1221,1#
                    RespondCode = new byte[] { 146 },
                    CanReply = Data.ReplyEnum.YES
                };
            }
            else if (MacName == "TK100"
                || MacName == "G05"
                || MacName == "G05N"
                || MacName == "TK103B"
                || MacName == "G200"
                || MacName == "G01"
                || MacName == "G02"
                || MacName=="G02M"
                || MacName=="TK200A"
               )
            {
                // Same bytes as the HL-K19 branch; the reply is matched on CONFIG.
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes($"*{ManuId},{parameters.Macid},S20,{Assembles.GetTime},1,0#"),//*ZH,2625200001,S20,112126,1221,1#
                    RespondCode = new byte[] { (byte)'C', (byte)'O', (byte)'N', (byte)'F', (byte)'I', (byte)'G' },
                    CanReply = Data.ReplyEnum.YES
                };
            }
            else if (MacName == "VSL100")
            {
                // VSL100 uses TY123456 1, opposite to CLOSERELAY's DY.
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes($"*HQ,{parameters.Macid},CMD,{DateTime.Now.ToString("HHmmss")}" +
                    $",TY123456 1#"),
                    
                    CanReply = Data.ReplyEnum.YES,
                    RespondCode = new byte[] { (byte)'C', (byte)'O', (byte)'N', (byte)'F', (byte)'I', (byte)'G' }
                };
            }
            else if(MacName== "G200Plus")
            {
                // MD with 0 opens; CLOSERELAY sends MD with 1.
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes($"*{ManuId},{parameters.Macid},MD,{Assembles.GetTime},0#"),//*ZH,2625200001,S20,112126,1221,1#
                     RespondCode = new byte[] { (byte)'C', (byte)'O', (byte)'N', (byte)'F', (byte)'I', (byte)'G' },
                     CanReply = Data.ReplyEnum.YES
                };
            }
           
            else if(MacName=="P4"
                || MacName=="P5"
                || MacName=="N1"
                || MacName == "N2"
                || MacName == "N3"
                || MacName == "N5"
                || MacName == "C7"
                || MacName =="C8"
                || MacName == "X5"
                || MacName == "M1"
                || MacName == "M2"
                || MacName == "M3"
                || MacName == "F1"
                || MacName == "F2"
                )
            {
                // These models send (ky) inside S60 and wait for a reply containing S60.
                return new CmdResultData
                {
                   
                
                    Data = Encoding.ASCII.GetBytes($"*{ManuId},{parameters.Macid},S60,{Assembles.GetTime},(ky)#"),
                    CanReply = Data.ReplyEnum.YES,
                    RespondCode = Encoding.ASCII.GetBytes("S60")
                   
                };
            }
            else
            {
                // Unlisted models get S20 1,0 with CanReply left at its default.
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes($"*{ManuId},{parameters.Macid},S20,{Assembles.GetTime},1,0#"),//*ZH,2625200001,S20,112126,1221,1#
                    
                };

            }

        }
    }
}
