using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.TianWei.Cmd
{
    /// <summary>
    /// 寻车 
    /// 发送：0x00 0x18 0x80 0x00 0x00 0x00 IMEI(8) DATE&TIME(8) 09 00 05 4d 00 03 'C' 'C' 'C' 0 03 'X'  'X'  'X'  警车  0x0e
    /// </summary>
    class CALLCAR : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // This code string is what selects the action; GPSOFF differs only in the code.
            var Code = "M3_1";
            List<byte> byteList = new List<byte>();

            byteList.Add(0xb3);//CMD-RESPONSE(L/M)-Function ID,CMD_RESPONSE
            byteList.Add(0x00);//VERSION
            byteList.Add(0x05);//LENGTH
            byteList.Add(0x4d);//
            byteList.Add(0x00);//FINAL PACKET FLAG
            byteList.Add(0x03);//CONTENT LENGTH
            byteList.AddRange(System.Text.Encoding.ASCII.GetBytes("CCC"));//CONTENT
            byteList.Add(0x00);//DATA CODING SCHEME
            // Length prefix for the code; the cast assumes it is under 256 bytes.
            byteList.Add((byte)Code.Length);//
            byteList.AddRange(System.Text.Encoding.ASCII.GetBytes(Code));

            // Assemble adds the header and CRC; macid must be valid hex.
            byte[] decontent = Assembles.Assemble(parameters.Macid, byteList);
            return new CmdResultData
            {
                CanReply = Data.ReplyEnum.NO,
                Data = decontent
            };
        }
    }

}
