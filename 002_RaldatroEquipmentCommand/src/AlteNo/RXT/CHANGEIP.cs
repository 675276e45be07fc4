/*
 * Builds an E3 command frame that carries the raw parameter text unchanged, stamped with the
 * device id and the current UTC time as yyMMddHHmmss.
 */
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.RXT
{
    class CHANGEIP : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            var ip = parameters.Param.Data;
            var result = new Data.CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(string.Format("**,RX,{0},E3,{1},9999,{2}#",
               parameters.Macid, System.DateTime.UtcNow.ToString("yyMMddHHmmss"), ip)),
                RespondCode = new byte[] { 0x45, 0x33 }
            };



            return result;
        }
    }
}
