/*
 * Builds a command that sends the device a new address and needs no reply. The payload is a type
 * byte of 1, then the ASCII text of the parameter followed by ",CMNET", all wrapped by
 * Assembles.Assemble with the MAC id and the code 0x10 0x01.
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
    /// 修改IP 自定义
    /// </summary>
    class CHANGEIP : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> datas = new List<byte>();
            datas.Add(1);// IP地址类型
            // Encoding.ASCII turns any non-ASCII character of the parameter into '?'.
            datas.AddRange(Encoding.ASCII.GetBytes(String.Format("{0},{1}", parameters.Param.Data, "CMNET")));
            CmdResultData re = new CmdResultData();
            re.CanReply = ReplyEnum.NO;//无需回复指令
            re.Data = Raldatro.EquipmentCommand.MKT.Assembles.Assemble(parameters.Macid, new byte[] { 0x10, 0x01 }, datas.ToArray());
            return re;
        }
    }
}
