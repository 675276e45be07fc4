/*
 * Builds the anti-removal on command for the model in the MacName extension; each case assembles
 * and returns its own message, so no case reaches shared code. It follows SAFEOFF case for case,
 * using the same command words and reply settings and differing only in value bytes. A model added
 * to one switch but not the other gets the default command in the other.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 防拆开
    /// </summary>
    class SAFEON : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {

            switch (parameters.GetExtend("MacName"))
            {
                case "A9":
                    {
                        var ddata = new List<byte>();
                        ddata.Add(0x01);
                        ddata.Add(0x01);
                        ddata.AddRange(new byte[] { 0x00, 0x00, 0xf1, 0x52 });
                        ddata.Add(0x01);
                        // This last byte, 0x01, is the only difference from SAFEOFF's A9 payload.
                        ddata.Add(0x01);
                        CmdResultData cmd = new CmdResultData();
                        cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x03 }, ddata);
                        return cmd;
                    }
                case "M02"://M02(静止防拆设备)
                    {
                        CmdResultData cmd = new CmdResultData();
                        // The M02 on body is 0x62 0x00 0x70 0x02, four bytes against the three
                        // sent to turn it off.
                        cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x05 }, new byte[] { 0x62, 0x00, 0x70, 0x02 });
                        return cmd;
                    }
                case "JT808_LZ":
                case "D658"://3G油感温湿度 
                    {
                        CmdResultData cmd = new CmdResultData();
                        // JT808_LZ and D658 share body 0x66, one below the 0x67 off value.
                        cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x05 }, new byte[] { 0x66 });
                        return cmd;
                    }
                case "G21":
                case "FD":
                case "FD01":
                    {
                        CmdResultData cmd = new CmdResultData();
                        // G21, FD and FD01 send 0x00 0x01 under 0x85 0x00.
                        cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x85, 0x00 }, new byte[] { 0x00, 0x01 });
                        return cmd;
                    }
                case "C003":
                case "C005":
                case "C003-JT"://C003-JT
                case "C003-ZZ"://C003-ZZ
                case "C003-PM"://C003-PM
                case "C003-KL"://C003-KL
                case "BBZ-007C-01":
                    {
                        CmdResultData cmd = new CmdResultData();
                        // The C003 family and BBZ-007C-01 share body 0x11.
                        cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x05 }, new byte[] { 0x11 });
                        return cmd;
                    }
                case "J16"://J16 防拆开
                    {
                        // J16 sends the text "SF" behind 0x01; the reply is matched on 0x60 0x06,
                        // as in SAFEOFF.
                        var v = Encoding.GetEncoding("GBK").GetBytes("SF").ToList();
                        v.Insert(0, 0x01);
                        CmdResultData cmd = new CmdResultData();
                        cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x00 }, v);
                        cmd.RespondCode = new byte[] { 0x60, 0x06 };
                        cmd.CanReply = ReplyEnum.YES;
                        return cmd;
                    }
                case "KT701_JT808"://KT-701 
                    {
                        // KT701_JT808 sends "DEFMODE,0#" and waits for a 0x83 0x00 reply.
                        var v = Encoding.GetEncoding("GBK").GetBytes("DEFMODE,0#").ToList();
                        v.Insert(0, 0x01);
                        CmdResultData cmd = new CmdResultData();
                        cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x00 }, v);
                        cmd.RespondCode = new byte[] { 0x83, 0x00 };
                        cmd.CanReply = ReplyEnum.YES;
                        return cmd;
                    }
                default:
                    {
                        CmdResultData cmd = new CmdResultData();
                        // Unlisted models get 0xA0 under 0x81 0x05, next to SAFEOFF's 0xA1.
                        cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x05 }, new byte[] { 0xA0 });
                        return cmd;
                    }
            }

        }
    }
}
