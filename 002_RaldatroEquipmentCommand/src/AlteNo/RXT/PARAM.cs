/*
 * Builds an S1 frame with the **,RX head, Macid, the UTC time as yyMMddHHmmss and the fixed 9999
 * field. It takes no parameter and carries a two-byte RespondCode.
 */
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.RXT
{
    class PARAM : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            return new Data.CmdResultData()
            {
                Data = Encoding.ASCII.GetBytes(string.Format("**,RX,{0},S1,{1},9999#",
                parameters.Macid, System.DateTime.UtcNow.ToString("yyMMddHHmmss"))),
                RespondCode = new byte[] { 0x53, 0x31 }
            };
        }
    }
}
