/*
 * Builds the BMS refresh command bytes for a device, choosing the frame by the MacName extend
 * parameter. Most types get one Assemble_8900 frame with a type-specific code and payload.
 * B8_jybms uses Assemble with a 0x89,0x00 header instead. G18-BMS01 is handed to BMS_REFRESH_G18.
 * LTW-BMS and BWBMS join several Assemble_8900 frames whose inner payloads come from AssembleLTW
 * and AssembleBW.
 */
using System.Collections.Generic;
using System.Linq;
using Raldatro.Utility;
using Raldatro.EquipmentCommand;
using Raldatro.EquipmentCommand.JT808.G18_BMS01;

namespace Raldatro.EquipmentCommand.JT808.BMS
{
    class BMS_REFRESH : CreateCommandAbstract
    {
        /// <summary>
        /// 创建(发送)命令
        /// </summary>
        /// <returns>BMS刷新</returns>
        public override CmdResultData Create(ParamData parameters)
        {
            // Defaults kept for any MacName not matched below, so unknown types still get a frame
            // with code 0xBA.
            byte code = 0xBA;
            byte[] content = new byte[] { 0xB2, 0xE9, 0xD1, 0xAF, 0xCA, 0xFD, 0xBE, 0xDD };
            string type = parameters.GetExtend("MacName");
            if (type == "B8_jybms")
            {
                List<byte> list = new List<byte>();
                list.Add(0xB2);
                list.AddRange(new byte[] { 0xB2, 0xE9, 0xD1, 0xAF, 0xCA, 0xFD, 0xBE, 0xDD });
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x89, 0x00 }, list)
                };
            }
            else
            {
                // These are separate ifs rather than else-ifs, but the type strings differ, so at
                // most one branch changes code and content.
                if (type == "G220")
                {
                    code = 0xE4;
                    content = new byte[] { 0x7E, 0x0A, 0x01, 0x00, 0x00, 0x30, 0x00, 0xC6, 0x29 };
                }
                if (type == "BM101" || type == "KB09" || type == "BM508" || type == "YBY100")
                {
                    code = 0xDA;
                    content = new byte[] { 0x53, 0x54, 0x41, 0x54, 0x45, 0x52, 0x45, 0x41, 0x44 };
                }
                if (type == "BD02_BMS" || type == "CF_BMS")
                {
                    code = 0xBA;
                    content = new byte[] { 0xDD, 0xA5, 0x03, 0x00, 0xFF, 0xFD, 0x77 };
                }
                if (type == "G18-BMS01")
                {
                    return new BMS_REFRESH_G18().Create(parameters);
                }
                if (type == "LTW-BMS")
                {
                    List<byte> list = new List<byte>();
                    // Four frames with empty payloads, for codes 0x2001 to 0x2004, are joined into
                    // a single result, all under outer code 0xE1.
                    list.AddRange(Assembles.Assemble_8900(parameters.Macid, 0xE1, AssembleLTW(0x2001, new byte[] { }).ToArray()));
                    list.AddRange(Assembles.Assemble_8900(parameters.Macid, 0xE1, AssembleLTW(0x2002, new byte[] { }).ToArray()));
                    list.AddRange(Assembles.Assemble_8900(parameters.Macid, 0xE1, AssembleLTW(0x2003, new byte[] { }).ToArray()));
                    list.AddRange(Assembles.Assemble_8900(parameters.Macid, 0xE1, AssembleLTW(0x2004, new byte[] { }).ToArray()));
                    return new CmdResultData()
                    {
                        Data = list.ToArray()
                    };
                }
                if (type == "BWBMS")
                {
                    List<byte> list = new List<byte>();
                    // Two frames, for codes 0x11 and 0x12, are joined back to back under outer
                    // code 0xE0.
                    list.AddRange(Assembles.Assemble_8900(parameters.Macid, 0xE0, AssembleBW(0x11, new byte[] { }).ToArray()));
                    list.AddRange(Assembles.Assemble_8900(parameters.Macid, 0xE0, AssembleBW(0x12, new byte[] { }).ToArray()));
                    return new CmdResultData()
                    {
                        Data = list.ToArray()
                    };
                }
                // Reached by every type not returned above, using either the defaults or the code
                // and content set by the matching branch.
                return new CmdResultData()
                {
                    Data = Assembles.Assemble_8900(parameters.Macid, code, content)
                };
            }
        }
        /// <summary>
        /// BW请求组包
        /// </summary>
        public List<byte> AssembleBW(byte code, IEnumerable<byte> content)
        {
            // The frame is three fixed bytes, a length byte, the code, the content and a checksum.
            // The length byte counts the whole frame, so empty content gives 6.
            List<byte> list = new List<byte>();
            list.Add(0x7F);
            list.Add(0x10);
            list.Add(0x02);
            //命令码长度
            list.Add((byte)(content.Count() + 6));
            list.Add((byte)code);
            list.AddRange(content);
            // The checksum is the two's complement of the byte sum, truncated to one byte, so all
            // bytes sum to zero mod 256. For code 0x11 with no content the sum is 0xA8, which
            // gives a checksum of 0x58.
            int total = 0;
            foreach (byte b in list)
                total += (int)b;
            total = ~total + 1; //二进制补码
            list.Add((byte)(total));

            return list;
        }
        public List<byte> AssembleLTW(int code, IEnumerable<byte> content)
        {
            // The body is two fixed bytes, the 16-bit code high byte first, a one-byte content
            // length and the content.
            List<byte> list = new List<byte>();
            list.Add(0x11);
            list.Add(0x12);
            list.AddRange(new byte[] { (byte)(code >> 8), (byte)code });
            list.Add((byte)(content.Count()));
            list.AddRange(content);
            // The sum covers only the body, because the 55 AA prefix is inserted afterwards. For
            // code 0x2001 with no content, the sum is 0x44. The checksum is appended as 00 44,
            // with bits above 16 dropped.
            int total = 0;
            foreach (byte b in list)
                total += (int)b;
            list.AddRange(new byte[] { (byte)(total >> 8), (byte)(total) });
            // Inserting at 0 and then 1 yields the prefix 55 AA. The closing AA 55 follows the
            // checksum.
            list.Insert(0, 0x55);
            list.Insert(1, 0xAA);
            list.AddRange(new byte[] { 0xAA, 0x55 });
            return list;
        }
    }
}
