/*
 * Sends a fixed GBK text template in message 0x8300 behind a 0x01 byte, expecting a reply on
 * 0x8300.
 */
using System;
using System.Linq;
using System.Text;
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    class VIWAUP:CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var p = parameters.Param.Data.Split(',');
            // Only the first two comma fields are used; they fill the third and fifth values after
            // "RM:", so "5,10" gives "RM:1,1,5,3,10,30,3,30#".
            var commandBytes = System.Text.Encoding.GetEncoding("GBK").GetBytes(string.Format("*SPJLX*P:123456*RM:1,1,{0},3,{1},30,3,30#", p[0], p[1])).ToList();
            commandBytes.Insert(0, 0x01);

            CmdResultData cmd = new CmdResultData();
            cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x00 }, commandBytes);
            cmd.RespondCode = new byte[] { 0x83, 0x00 };
            cmd.CanReply = ReplyEnum.YES;
            return cmd;
        }
    }
}
