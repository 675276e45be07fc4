/*
 * Builds the command that sets the WiFi password: two bytes of 1 followed by the password's ASCII
 * bytes, under code 0x10 0x0B, leaving CanReply at its default.
 */
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.MKT.Cmd
{
    /// <summary>
    /// 设置wifi密码
    /// </summary>
    class SETWIFIPASSWORD : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string pass = parameters.Param.Data;
            // Uses the same 8-to-16-character rule as SETWIFINAME, so a 12-character password
            // yields a 14-byte payload.
            if (pass.Length > 16 || pass.Length < 8)
                throw new ArgumentException("设置密码时，长度异常");
            List<byte> datas = new List<byte>(new byte[] { 1, 1 });
            datas.AddRange(Encoding.ASCII.GetBytes(pass));
            CmdResultData re = new CmdResultData();
            re.Data = Raldatro.EquipmentCommand.MKT.Assembles.Assemble(parameters.Macid, new byte[] { 0x10, 0x0B }, datas.ToArray());
            return re;
        }
    }
}
