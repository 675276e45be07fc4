/*
 * Builds the WiFi on/off command under code 0x10 0x09, leaving CanReply at its default.
 */
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.MKT.Cmd
{
    /// <summary>
    /// 操作WIFI开关
    /// </summary>
    class WIFISWITCH : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> datas = new List<byte>(1);
            // The parameter goes out as its ASCII characters rather than being parsed, so "1"
            // becomes the byte 0x31 and "01" becomes two bytes.
            datas.AddRange(Encoding.ASCII.GetBytes(parameters.Param.Data));
            CmdResultData re = new CmdResultData();
            re.Data = Raldatro.EquipmentCommand.MKT.Assembles.Assemble(parameters.Macid, new byte[] { 0x10, 0x09 }, datas.ToArray());
            return re;
        }
    }
}
