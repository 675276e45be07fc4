/*
 * Builds the anti-removal off command for the model named by the MacName extension, with each case
 * returning its own complete message. Binary models use 0x81 0x03 (A9) or 0x85 0x00 (G21, FD,
 * FD01). They use 0x81 0x05 for M02, JT808_LZ, D658, the C003 family, BBZ-007C-01 and the default.
 * J16 and KT701_JT808 send GBK text behind 0x01 under 0x83 0x00. SAFEON mirrors this switch with
 * the same cases and command words but different values.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 防拆关
    /// </summary>
    class SAFEOFF : CreateCommandAbstract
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
                        // The A9 payload is 0x01, 0x01, four fixed bytes 0x00 0x00 0xF1 0x52, then
                        // 0x01 and a final 0x00, which SAFEON replaces with 0x01.
                        ddata.AddRange(new byte[] { 0x00, 0x00, 0xf1, 0x52 });
                        ddata.Add(0x01);
                        ddata.Add(0x00);
                        CmdResultData cmd = new CmdResultData();
                        cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x03 }, ddata);
                        return cmd;
                    }
                case "M02"://M02(静止防拆设备) 
                    {
                        CmdResultData cmd = new CmdResultData();
                        // M02 turns off with 0x63 0x00 0x00; the on form uses 0x62 and a different
                        // trailing set.
                        cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x05 }, new byte[] { 0x63, 0x00, 0x00 });
                        return cmd;
                    }
                case "JT808_LZ":
                case "D658"://3G油感温湿度 
                    {
                        CmdResultData cmd = new CmdResultData();
                        cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x05 }, new byte[] { 0x67 });
                        return cmd;
                    }
                case "G21":
                case "FD":
                case "FD01":
                    {
                        CmdResultData cmd = new CmdResultData();
                        // The body is 0x00 0x02 here versus 0x00 0x01 in SAFEON.
                        cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x85, 0x00 }, new byte[] { 0x00, 0x02 });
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
                        // The C003 family and BBZ-007C-01 share body 0x12; SAFEON sends 0x11.
                        cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x05 }, new byte[] { 0x12 });
                        return cmd;
                    }
                case "J16": //J16 防拆关闭
                    {
                        var v = Encoding.GetEncoding("GBK").GetBytes("CF").ToList();
                        v.Insert(0, 0x01);
                        CmdResultData cmd = new CmdResultData();
                        cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x00 }, v);
                        // J16 sends "CF" and matches its reply on 0x60 0x06, a different code from
                        // the one it was sent with.
                        cmd.RespondCode = new byte[] { 0x60, 0x06 };
                        cmd.CanReply = ReplyEnum.YES;
                        return cmd;
                    }
                case "KT701_JT808"://KT-701
                    {
                        // KT701_JT808 sends "DEFMODE,1#" here, while SAFEON sends "DEFMODE,0#";
                        // both wait for a 0x83 0x00 reply.
                        var v = Encoding.GetEncoding("GBK").GetBytes("DEFMODE,1#").ToList();
                        v.Insert(0, 0x01);
                        CmdResultData cmd = new CmdResultData();
                        cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x00 }, v);
                        cmd.RespondCode = new byte[] { 0x83, 0x00 };
                        cmd.CanReply = ReplyEnum.YES;
                        return cmd;
                    }
                default:
                    {
                        // Any name not listed gets body 0xA1 under 0x81 0x05, with no reply fields
                        // set.
                        CmdResultData cmd = new CmdResultData();//关闭
                        cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x05 }, new byte[] { 0xA1 });
                        return cmd;
                    }
            }
        }
    }
}
