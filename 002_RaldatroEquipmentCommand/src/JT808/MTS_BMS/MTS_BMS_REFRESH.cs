/*
 * Builds the STATEREAD request through Assemble_8900 with target byte 0xDA. It ignores every
 * parameter except Macid and tags the result with IsRepeat and Cache entries.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.JT808.MTS_BMS
{
    class MTS_BMS_REFRESH : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            byte XloaderId = 0xDA;
            byte[] cmd = Encoding.ASCII.GetBytes("STATEREAD");

            Dictionary<string, string> ext = new Dictionary<string, string>();
            ext.Add("IsRepeat", "123");
            ext.Add("Cache", "180");

            // The RespondCode ends in 0x01, which sets this apart from the read and setting
            // commands that end in 0x02.
            return new CmdResultData
            {
                Data = Assembles.Assemble_8900(parameters.Macid, XloaderId, cmd),
                RespondCode = new byte[] { 0x09, 0x00, 0x01 },
                CanReply = ReplyEnum.YES,
                ExtData = ext,
            };
        }
    }
}
