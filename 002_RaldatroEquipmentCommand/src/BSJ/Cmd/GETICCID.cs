/*
 * Returns the bare ASCII text "ICCID#" as the command data, without the Assemble frame, so the
 * result is the same for every MacName. CanReply is set to NO, yet the ten-byte respondCode is
 * still attached.
 */
using System.Collections.Generic;
using System.Text;
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;

namespace Raldatro.EquipmentCommand.BSJ.Cmd
{
    class GETICCID : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> respondCode = new List<byte>();
            //数据应答
            respondCode.AddRange(new byte[] { 0x44, 0x45, 0x53, 0x4E, 0x01 });
            respondCode.Add(0x04);
            respondCode.Add(0x01);
            respondCode.Add(0x80);
            respondCode.Add(0x01);
            respondCode.Add(0x85);

            string macName = parameters.GetExtend("MacName");
            byte[] byteResult = System.Text.Encoding.ASCII.GetBytes(string.Format("ICCID#"));
            return new CmdResultData()
            {
                CanReply = ReplyEnum.NO,
                RespondCode = respondCode.ToArray(),
                Data = System.Text.Encoding.ASCII.GetBytes("ICCID#")
            };
        }
    }
}
