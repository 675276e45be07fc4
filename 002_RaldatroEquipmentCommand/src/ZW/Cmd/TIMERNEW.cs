/*
 * Builds the reply-expected command 0x05 that sets a report interval, capping the value at 600 and
 * packing it into two low-byte-first bytes for MOSAIC.Mosaic.
 */
using Raldatro.EquipmentCommand.Data;
using System;

namespace Raldatro.EquipmentCommand.ZW.Cmd
{
    /// <summary>
    /// 设置终端精视上报间隔[正威]
    /// </summary>
    internal class TIMERNEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string param = parameters.Param.Data;
            // An empty parameter, or any value above 600, becomes 600; for example "900" is sent
            // as 600, while "30" passes unchanged.
            if (param == "" || Convert.ToUInt32(param) > 600) param = "600";

            Int32 i = Convert.ToInt32(param);

            CmdResultData r = new CmdResultData();
            r.CanReply = ReplyEnum.YES;
            r.RespondCode = new byte[] { 0X05 };
            // Split with base 256, low byte first; for example 600 becomes 88, 2, since 2*256+88
            // is 600.
            r.Data = MOSAIC.Mosaic(parameters.Macid, 0x05, new byte[] { (byte)(i % 256), (byte)((i / 256)) });
            return r;
        }
    }
}
