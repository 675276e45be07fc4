using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// Parameter query; G200L gets a CMD check packet, every other model gets the bare text CXZT.
    /// </summary>
    internal class PARAM : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string MacName = parameters.GetExtend("MacName");
            if (MacName=="G200L")
            {
                // The reply is matched on the ASCII text CONFIG.
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes(string.Format($"*HQ,{parameters.Macid},CMD,{DateTime.Now.ToString("HHmmss")},check123456#")),
                    CanReply = Data.ReplyEnum.YES,
                    RespondCode = new byte[] { (byte)'C', (byte)'O', (byte)'N', (byte)'F', (byte)'I', (byte)'G' }
                };
            }
            else
            {
                // For other models the reply is matched on the single byte 128 instead of text.
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes("CXZT"),
                    RespondCode = new byte[] { 128 },
                    CanReply = Data.ReplyEnum.YES
                };

            }
        }
    }
}
