/*
 * Sends the eight ASCII bytes of "12345678" as the body under 0x81 0x15 for the given Macid.
 * CanReply and RespondCode are left at their defaults.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 停止录音
    /// </summary>
    class ENDTAPE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> tempData = new List<byte>();
            tempData.AddRange(Encoding.ASCII.GetBytes("12345678"));
            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x15 }, tempData);
            return result;
        }
    }
}
