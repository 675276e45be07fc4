/*
 * Builds a J1 frame with the **,RX head, Macid, UTC yyMMddHHmmss time, the 9999 field and Data
 * last. Unlike CHANGEIP and PARAM, it sets no RespondCode.
 */
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.RXT
{
    class REMOTEUPGRADE : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {

            return new Data.CmdResultData()
            {
                Data = Encoding.ASCII.GetBytes(string.Format("**,RX,{0},J1,{1},9999,{2}#",
                parameters.Macid, System.DateTime.UtcNow.ToString("yyMMddHHmmss"), parameters.Param.Data)),
            };
        }
    }
}
