using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand;
using System.Text;
using System;



namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// Restart; the model decides between CMD reset123456 and R1, and whether a CONFIG reply is
    /// awaited.
    /// </summary>
    internal class RESTART : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string MacName = parameters.GetExtend("MacName");
            // G200L returns here, so it never reaches the list below even though its name is close
            // to G200.
            if (MacName == "G200L")
            {
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes($"*HQ,{parameters.Macid},CMD,{DateTime.Now.ToString("HHmmss")}" +
                    $",reset123456#"),
                    CanReply = Data.ReplyEnum.YES,
                    RespondCode = new byte[] { (byte)'C', (byte)'O', (byte)'N', (byte)'F', (byte)'I', (byte)'G'}
                };
            }
            // These models send R1 and wait for a CONFIG reply; unlisted models send the same R1
            // but expect no reply.
            if (MacName == "TK100" ||
                MacName == "G05" || 
                MacName == "G05N" ||
                MacName == "TK103B" ||
                MacName == "G200" ||
                MacName == "G01" ||
                MacName == "G02" ||
                MacName == "G02M" ||
                MacName=="TK200A"||
                MacName == "G200Plus")
            {
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes($"*HQ,{parameters.Macid},R1,{DateTime.Now.ToString("HHmmss")}#"),//字符串转化为数组
                    CanReply = Data.ReplyEnum.YES,
                    RespondCode = new byte[] { (byte)'C', (byte)'O', (byte)'N', (byte)'F', (byte)'I', (byte)'G' }
                };
            }
            else if (MacName=="VSL100")
            {
                // VSL100 uses the same CMD reset text as G200L.
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes($"*HQ,{parameters.Macid},CMD,{DateTime.Now.ToString("HHmmss")}" +
                    $",reset123456#"),
                    CanReply = Data.ReplyEnum.YES,
                    RespondCode = new byte[] { (byte)'C', (byte)'O', (byte)'N', (byte)'F', (byte)'I', (byte)'G' }
                };
            }
            else
            {
                // Same bytes as the listed models; only the reply expectation differs.
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes($"*HQ,{parameters.Macid},R1,{DateTime.Now.ToString("HHmmss")}#"),//字符串转化为数组
                    CanReply = Data.ReplyEnum.NO
                };
            }
           
            
        }
    }
}
