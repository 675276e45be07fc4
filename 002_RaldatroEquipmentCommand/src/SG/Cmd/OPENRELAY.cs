/*
 * Returns a fixed relay command that expects a reply with code 0xa3. When the "MacName" extension
 * is "X9", the result also carries "Cache" and "IsRepeat" entries; otherwise its extension
 * dictionary is empty.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.SG.Cmd
{
    class OPENRELAY : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var mac = parameters.GetExtend("MacName");
            Dictionary<string, string> extData = new Dictionary<string, string>();
            // Any other value, null included, leaves extData empty but still non-null.
            if (mac == "X9")
            {
                extData.Add("Cache", "45");
                extData.Add("IsRepeat", "123");
            }
            return new CmdResultData()
            {
                ExtData = extData,
                CanReply = ReplyEnum.YES,
                RespondCode = new byte[] { 0xa3 },//M
                Data = new byte[] { 0x5b, 0x23, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x09, 0x28, 0x43, 0x54, 0x52, 0x2c, 0x36, 0x36, 0x36, 0x29, 0x5d }//[#0000000000 (CTR,666)]
            };
        }
    }
}
