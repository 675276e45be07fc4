/*
 * Builds an E2 frame with the **,RX head, Macid, the UTC time as yyMMddHHmmss and the 9999 field.
 * It has no parameter and no RespondCode.
 */
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.RXT
{
    class RESET : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            return new Data.CmdResultData()
            {
                Data = Encoding.ASCII.GetBytes(string.Format("**,RX,{0},E2,{1},9999#",
                parameters.Macid, System.DateTime.UtcNow.ToString("yyMMddHHmmss"))),
            };
        }
    }
}
