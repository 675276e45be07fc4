/*
 * Builds the command that sets the WiFi SSID: the name's ASCII bytes, with no type byte in front,
 * under code 0x10 0x0C, leaving CanReply at its default.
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
    /// 设置WIFI SSID名称
    /// </summary>
    class SETWIFINAME : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string name = parameters.Param.Data ;
            // Names of 8 to 16 characters pass; a 7-character name throws before any frame is
            // built.
            if (name.Length > 16 || name.Length < 8)
                throw new ArgumentException("设置名称时，长度异常");
            List<byte> datas = new List<byte>(1);
            datas.AddRange(Encoding.ASCII.GetBytes(name));
            CmdResultData re = new CmdResultData();
            re.Data = Raldatro.EquipmentCommand.MKT.Assembles.Assemble(parameters.Macid, new byte[] { 0x10, 0x0C }, datas.ToArray());
            return re;
        }
    }
}
