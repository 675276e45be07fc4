/*
 * Sends Param.Data as raw bytes parsed from hex text, with no framing and CanReply left unset.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.TianHe.Cmd
{
    class MESSAGETOUC : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData
            {
                Data = strToToHexByte(parameters.Param.Data)
            };
        }

        private static byte[] strToToHexByte(string hexString)
        {
            // Spaces are dropped first, so "7E 01 A0" becomes 0x7E, 0x01, 0xA0. Odd-length text
            // gets a trailing space appended before it is read two characters at a time.
            hexString = hexString.Replace(" ", "");
            if ((hexString.Length % 2) != 0)
                hexString += " ";
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
                returnBytes[i] = System.Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            return returnBytes;
        }
    }
}
