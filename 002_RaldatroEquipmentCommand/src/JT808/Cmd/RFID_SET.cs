/*
 * Maps a mode digit in Param.Data to one of four GBK "RFID,x,y#" texts, prefixes 0x01, and
 * assembles the result under 0x83 0x00 with no reply expected.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// RFID设置
    /// </summary>
    class RFID_SET : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var data = new List<byte>();
            // This is an exact string match: "0" selects "RFID,0,0#", "1" selects "RFID,0,1#", "2"
            // selects "RFID,1,1#" and "3" selects "RFID,2,1#". Whitespace or other digits match no
            // case.
            switch (parameters.Param.Data)
            {
                case "0":
                    data = Encoding.GetEncoding("GBK").GetBytes("RFID,0,0#").ToList();
                    break;
                case "1":
                    data = Encoding.GetEncoding("GBK").GetBytes("RFID,0,1#").ToList();
                    break;
                case "2":
                    data = Encoding.GetEncoding("GBK").GetBytes("RFID,1,1#").ToList();
                    break;
                case "3":
                    data = Encoding.GetEncoding("GBK").GetBytes("RFID,2,1#").ToList();
                    break;

            }
            // The insert runs after the switch, so every case gets the same 0x01 lead byte.
            data.Insert(0, 0x01);
            CmdResultData cmd = new CmdResultData();
            cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x00 }, data);
            cmd.CanReply = ReplyEnum.NO;
            return cmd;
        }
    }
}
