using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.XYHH.Cmd
{
    /// <summary>
    /// 查询版本
    /// 发送：SR+imei+,59
    /// 应答：VER:-1.0.3_1 B    第一段的6-10个字符(不含空格)
    /// </summary>
    class GETVERSION : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> byteList = new List<byte>();
            // Macid follows "SR" directly, with no separator, as in the other commands for this
            // make.
            byteList.AddRange(Encoding.ASCII.GetBytes("SR" + parameters.Macid + ",59"));
            byteList.AddRange(new byte[] { 13, 10 });
        
            var cmdResult = new CmdResultData();
            cmdResult.Data = byteList.ToArray();
            cmdResult.CanReply = ReplyEnum.YES;
            // The reply code 0x15 is the same one GETICCID uses.
            cmdResult.RespondCode = new byte[] { 0x15 };
            return cmdResult;
        }
    }
}
