/*
 * Builds a 0x3A BSJ frame whose content is the fixed ASCII text "<SPGM*>", whatever the parameter
 * data or MacName. It expects a reply and attaches the same ten-byte respondCode as the other
 * SPGM-style commands.
 */
using System.Collections.Generic;
using System.Text;
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;

namespace Raldatro.EquipmentCommand.BSJ.Cmd
{
    class PARAM : CreateCommandAbstract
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

            byte[] byteResult = System.Text.Encoding.ASCII.GetBytes(string.Format("<SPGM*>"));
            return new CmdResultData()
            {
                CanReply = ReplyEnum.YES,
                RespondCode = respondCode.ToArray(),
                Data = Assembles.Assemble(parameters.Macid, 0x3A, byteResult)
            };
        }
    }
}
