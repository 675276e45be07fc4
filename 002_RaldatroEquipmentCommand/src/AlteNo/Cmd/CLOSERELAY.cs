using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// Close relay, the state paired with 1,1; the model decides the packet form and reply
    /// matching.
    /// </summary>
    internal class CLOSERELAY : CreateCommandAbstract
    {
        private string ManuId { get; set; }

        public CLOSERELAY(string manuId)
        {
            ManuId = manuId;
        }

        public override CmdResultData Create(ParamData parameters)
        {
            string MacName = parameters.GetExtend("MacName");
            // HL-K19 gets the S20 1,1 packet with its reply matched on the single byte 147.
            if (MacName== "HL-K19")//HL-K19主机断油电反馈 93
            {
                return new CmdResultData
                {
                    Data =Encoding.ASCII.GetBytes($"*{ManuId},{parameters.Macid},S20,{Assembles.GetTime},1,1#"),//*ZH,2625200001,S20,112126,1221,1#
                    RespondCode = new byte[] { 147 },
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
                || MacName == "G02M"
                || MacName=="TK200A")
            {
                // Same S20 bytes as HL-K19, but the reply is matched on the text CONFIG.
                return new CmdResultData
                {
                    Data =Encoding.ASCII.GetBytes($"*{ManuId},{parameters.Macid},S20,{Assembles.GetTime},1,1#"),//*ZH,2625200001,S20,112126,1221,1#
                    RespondCode = new byte[] { (byte)'C', (byte)'O', (byte)'N', (byte)'F', (byte)'I', (byte)'G' },
                    CanReply = Data.ReplyEnum.YES
                };
            }
            else if (MacName == "VSL100")
            {
                // VSL100 sends the CMD text DY123456 1, always with the HQ header and not manuId.
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes($"*HQ,{parameters.Macid},CMD,{DateTime.Now.ToString("HHmmss")}" +
                    $",DY123456 1#"),
                  
                    CanReply = Data.ReplyEnum.YES,
                    RespondCode = new byte[] { (byte)'C', (byte)'O', (byte)'N', (byte)'F', (byte)'I', (byte)'G' }
                };
            }
            else if (MacName == "G200Plus")
            {
                // G200Plus uses MD with 1; OPENRELAY sends MD with 0.
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes($"*{ManuId},{parameters.Macid},MD,{Assembles.GetTime},1#"),
                    CanReply = Data.ReplyEnum.YES,
                    RespondCode = new byte[] { (byte)'C', (byte)'O', (byte)'N', (byte)'F', (byte)'I', (byte)'G' }
                };
            }
            else if (MacName == "P4"
               || MacName == "P5"
               || MacName == "N1"
               || MacName == "N2"
               || MacName == "N3"
               || MacName == "N5"
               || MacName == "C7"
               || MacName == "C8"
               || MacName == "X5"
               || MacName == "M1"
               || MacName == "M2"
               || MacName == "M3"
               || MacName == "F1"
               || MacName == "F2"
               )
            {
                // These models wrap (dy) in S60 and expect a reply containing S60.
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes($"*{ManuId},{parameters.Macid},S60,{Assembles.GetTime},(dy)#"),
                    CanReply = Data.ReplyEnum.YES,
                    RespondCode = Encoding.ASCII.GetBytes("S60")
                };
            }
            else if (MacName=="断电型")
            {
                // This model sends the default bytes but sets NO explicitly, while the final else
                // leaves it at its default.
                return new CmdResultData
                {
                    Data =Encoding.ASCII.GetBytes($"*{ManuId},{parameters.Macid},S20,{Assembles.GetTime},1,1#"),//*ZH,2625200001,S20,112126,1221,1#
                    CanReply = Data.ReplyEnum.NO
                    
                };
            }
            else
            {
                // The S20 1,1 fallback is shared by every unlisted model.
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes($"*{ManuId},{parameters.Macid},S20,{Assembles.GetTime},1,1#"),//*ZH,2625200001,S20,112126,1221,1#
                    

                };
            }

        }
    }
}
