/*
 * Turns four comma-separated values into an AY0501 payload of three padded decimal fields plus a
 * final hex field, and sets RespondCode to 0x01.
 */
using Raldatro.EquipmentCommand.Data;
using System;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    /// <summary>
    /// 启动直播<para></para>
    /// ID+AY0501+BYTE[]{每间隔[2Byte],上报次数[@Byte],持续时间[@Byte],视频类型[@Byte]}<para></para>
    /// 响应0x01
    /// </summary>
    class LIVEBROADCAST : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string[] strs = parameters.Param.Data.Split(',');
            CmdResultData result = new CmdResultData();
            result.RespondCode = new byte[] { 0x01 };
            // Input 1,30,10,12 gives 01 0030 0010 0c. Padding never truncates longer values.
            result.Data = Assembles.Assemble(parameters.Macid, "AY0501",
                String.Format("{0}{1}{2}{3}", strs[0].PadLeft(2, '0'), strs[1].PadLeft(4, '0'), strs[2].PadLeft(4, '0'), Convert.ToString(int.Parse(strs[3]), 16).PadLeft(2, '0'))
                );
            return result;
        }
    }
}
