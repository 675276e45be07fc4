using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;


namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// New timer; the model decides the trailing field and the reply expectation.
    /// </summary>
    internal class TIMERNEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            
            string MacName = parameters.GetExtend("MacName");
            // Only TC66 and HZWY_TQ append the trailing 1, and they leave CanReply at its default.
            if (MacName == "TC66"|| MacName == "HZWY_TQ")
            {
                
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes($"*HQ,{parameters.Macid},D1,{DateTime.Now.ToString("HHmmss")},{parameters.Param.Data},1#"),
                    
                };
            }
            else if(MacName == "TK100"
                || MacName == "G05"
                || MacName == "G05N"
                || MacName == "TK103B"
                || MacName == "G200"
                || MacName == "G01"
                || MacName == "G02"
                || MacName == "G02M"
                || MacName == "TK200A"
                || MacName == "VSL100"
                || MacName == "G200Plus")
            {
                // These models send D1 without the trailing 1 and wait for a CONFIG reply.
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes($"*HQ,{parameters.Macid},D1,{DateTime.Now.ToString("HHmmss")},{parameters.Param.Data}#"),
                    CanReply = Data.ReplyEnum.YES,
                    RespondCode = new byte[] { (byte)'C', (byte)'O', (byte)'N', (byte)'F', (byte)'I', (byte)'G'}
                };
            }
            // Unlisted models send the same bytes as the list above but expect no reply.
            return new CmdResultData
            {
                Data =Encoding.ASCII.GetBytes($"*HQ,{parameters.Macid},D1,{DateTime.Now.ToString("HHmmss")},{parameters.Param.Data}#"),//*ZJ,2622343330,D1,100103,001020,1#
                CanReply = Data.ReplyEnum.NO

            };
        }
    }
}
