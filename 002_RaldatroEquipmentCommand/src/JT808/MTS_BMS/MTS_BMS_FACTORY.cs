/*
 * Builds a fixed-payload command through Assembles.Assemble_8900 with target byte 0xDA. It expects
 * reply 0x8900 and puts IsRepeat and Cache 180 entries in ExtData.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.JT808.MTS_BMS
{
    class MTS_BMS_FACTORY : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            byte XloaderId = 0xDA;
            // The five command bytes are constant, so nothing from parameters except Macid reaches
            // the frame.
            byte[] cmd = new byte[] { 0x52, 0x45, 0x53, 0x45, 0x54 };

            Dictionary<string, string> ext = new Dictionary<string, string>();
            ext.Add("IsRepeat", "123");
            ext.Add("Cache", "180");

            return new CmdResultData
            {
                Data = Assembles.Assemble_8900(parameters.Macid, XloaderId, cmd),
                RespondCode = new byte[] { 0x89, 0x00 },
                CanReply = ReplyEnum.YES,
                ExtData = ext,
            };
        }
    }
}
