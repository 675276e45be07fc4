/*
 * Builds the ZW position-report switch command 0x0C, whose one-byte payload is Param.Data, with
 * reply code 0x0C.
 */
using Raldatro.EquipmentCommand.Data;
using System;

namespace Raldatro.EquipmentCommand.ZW.Cmd
{
    /// <summary>
    /// 打开关闭位置上报[正威]
    /// </summary>
    internal class PARAM : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string param = parameters.Param.Data;
            // Empty input or a value above 5 becomes 0, so 7 sends 0; non-numeric or negative text
            // throws from Convert.ToUInt32.
            if (param == "" || Convert.ToUInt32(param) > 5) param = "0";

            CmdResultData r = new CmdResultData();
            r.CanReply = ReplyEnum.YES;
            r.RespondCode = new byte[] { 0X0C };
            r.Data = MOSAIC.Mosaic(parameters.Macid, 0x0C, new byte[] { Convert.ToByte(param) });
            return r;
        }
    }
}
