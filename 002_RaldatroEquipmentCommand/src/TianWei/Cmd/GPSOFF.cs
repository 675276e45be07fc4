using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.TianWei.Cmd
{
    /// <summary>
    /// GPS OFF  LEVEL:M/N/L  PROFILE:TIANWEI/JIAYU/ZHONGHE SUPPORT:M3_O_1  声控 关闭
    /// 发送：0x00 0x18 0x80 0x00 0x00 0x00 IMEI(8) DATE&TIME(8) 09 00 05 4d 00 03 'C' 'C' 'C' 0 03 'M'  '0' '_' '0' 警车  0x0e
    /// </summary>
    class GPSOFF : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // The only difference from CALLCAR is this code string; the frame bytes are the same.
            var Code = "M0_0";
            List<byte> byteList = new List<byte>();

            byteList.Add(0xb3);//CMD-RESPONSE(L/M)-Function ID,CMD_RESPONSE
            byteList.Add(0x00);//VERSION
            byteList.Add(0x05);//LENGTH
            byteList.Add(0x4d);//
            byteList.Add(0x00);//FINAL PACKET FLAG
            byteList.Add(0x03);//CONTENT LENGTH
            byteList.AddRange(System.Text.Encoding.ASCII.GetBytes("CCC"));//CONTENT
            byteList.Add(0x00);//DATA CODING SCHEME
            // This is a single-byte length; the code must stay under 256 characters.
            byteList.Add((byte)Code.Length);//
            byteList.AddRange(System.Text.Encoding.ASCII.GetBytes(Code));

            // This adds the header and a CRC over everything, and puts the CRC first.
            byte[] decontent = Assembles.Assemble(parameters.Macid, byteList);

            return new CmdResultData
            {
                CanReply = Data.ReplyEnum.NO,
                Data = decontent
            };
        }
    }
}
