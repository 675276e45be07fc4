/*
 * Picks an upgrade payload by the MacName extension. DC03 gets a fixed block ending in one numeric
 * byte under 0x81 0x03. RX201 and RX803 get 0x01 plus the ASCII argument under 0x81 0x05. X7 and
 * X7_4G get a GBK "<RDP=1,DIP=U...>" string behind a 0x00 byte under 0x83 0x00. Any other model
 * sends the raw ASCII argument under 0x83 0x00. No branch sets reply fields.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 远程升级
    /// </summary>
    class REMOTEUPGRADE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            if (parameters.GetExtend("MacName") == "DC03")
            {
                var data = new List<byte>();
                data.Add(0x01);
                data.Add(0x01);
                data.AddRange(new byte[] { 0x00,0x00,0x00,0x92 });
                data.Add(0x01);
                // byte.Parse accepts only 0 to 255; other text throws FormatException or
                // OverflowException.
                data.Add(byte.Parse(parameters.Param.Data));
                CmdResultData cmd = new CmdResultData();
                cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x03 }, data);
                return cmd;
            }
            else if (parameters.GetExtend("MacName") == "RX201" || parameters.GetExtend("MacName") == "RX803")
            {
                var data = new List<byte>();
                data.Add(0x01);
                data.AddRange(Encoding.ASCII.GetBytes(parameters.Param.Data));
                CmdResultData cmd = new CmdResultData();
                cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x05 }, data);
                return cmd;
            }
            // This is a separate if, but DC03 and the RX models have already returned, so only the
            // remaining models reach it.
            if (parameters.GetExtend("MacName") == "X7" || parameters.GetExtend("MacName") == "X7_4G")
            {
                byte cmd = 0x00;
                var data = Encoding.GetEncoding("GBK").GetBytes(string.Format("<RDP=1,DIP=U{0},>", parameters.Param.Data)).ToList();
                data.Insert(0, cmd);

                CmdResultData result = new CmdResultData();
                result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x00 }, data);

                return result;
            }
            else
            {
                if (parameters.Param == null) { throw new ArgumentNullException("parameters.Data 应为 StringData"); }
                StringData data = parameters.Param;
                var dataByte = Encoding.ASCII.GetBytes(data.Data);
                // Payloads of 1024 bytes or more produce no command: the method returns null, so
                // callers must handle that.
                if (dataByte.Length < 1024)
                {
                    CmdResultData cmd = new CmdResultData();
                    cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x00 }, dataByte);
                    return cmd;
                }
                return null;
            }
        }
    }
}
