/*
 * Returns a fixed 23-byte payload with no reply expected, so unlike the relay and door builders it
 * sets no RespondCode. ExtData still gets the two "X9" entries when MacName matches.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.SG.Cmd
{
    class RESET : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var mac = parameters.GetExtend("MacName");
            Dictionary<string, string> extData = new Dictionary<string, string>();
            // The dictionary is built even when no reply is expected, so ExtData is never null
            // here either.
            if (mac == "X9")
            {
                extData.Add("Cache", "45");
                extData.Add("IsRepeat", "123");
            }
            return new CmdResultData()
            {
                ExtData = extData,
                CanReply = ReplyEnum.NO,
                Data = new byte[] { 0x5b, 0x36, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x09, 0x28, 0x43, 0x54, 0x52, 0x2c, 0x31, 0x31, 0x31, 0x29, 0x5d }//[60000000000 (CTR,111)]
            };
        }
    }
}
