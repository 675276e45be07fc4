/*
 * Cleans a comma list of numbers in Param.Data and sends it as GBK "SOS,A,<list>#" behind 0x01
 * under 0x83 0x00, expecting a 0x83 0x00 reply.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// SOS紧急号码A组设置
    /// </summary>
    class SOSADD : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            //以逗号分离，转成逗号隔开
            var v = parameters.Param.Data.Split(',');
            List<string> s=new List<string>();
            // Empty pieces from doubled or trailing commas are dropped before rejoining, so
            // "123,,456," becomes "123,456". Input that is all commas gives "SOS,A,#".
            v.ToList().ForEach(str => { if (!string.IsNullOrEmpty(str)) { s.Add(str); } });
            string a = string.Join(",",s.ToArray());

            var data = Encoding.GetEncoding("GBK").GetBytes(string.Format("SOS,A,{0}#", a)).ToList();

            data.Insert(0, 0x01);

            CmdResultData cmd = new CmdResultData();
            cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x00 }, data);
            cmd.CanReply = ReplyEnum.YES;
            cmd.RespondCode = new byte[] { 0x83, 0x00 };
            return cmd;
        }
    }
}
