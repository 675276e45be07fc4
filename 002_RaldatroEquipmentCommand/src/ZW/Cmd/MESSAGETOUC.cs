/*
 * Sends text to the ZW terminal as command 0x0A with reply code 0x0A.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.ZW.Cmd
{
    /// <summary>
    /// 给终端信息[正威]
    /// </summary>
    internal class MESSAGETOUC : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> Data = new List<byte>();
            // Encoding.ASCII turns non-ASCII characters into ?, and the appended 0x00 ends the
            // string, so hi becomes 68 69 00.
            Data.AddRange(Encoding.ASCII.GetBytes(parameters.Param.Data));
            Data.Add((byte)0x00);

            CmdResultData a = new CmdResultData();
            a.CanReply = ReplyEnum.YES;
            a.RespondCode = new byte[] { 0X0A };
            a.Data = MOSAIC.Mosaic(parameters.Macid, 0x0A, Data.ToArray());
            return a;
        }
    }
}
