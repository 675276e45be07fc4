using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.XYHH.Cmd
{
    /// <summary>
    /// 远程升级
    /// 发送：HA
    ///应答：无
    /// </summary>
    class REMOTEUPGRADE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> byteList = new List<byte>();
            // The command carries no device id; it is only "HA" followed by CR LF.
            byteList.AddRange(Encoding.ASCII.GetBytes("HA"));
            byteList.AddRange(new byte[] { 13, 10 });
            return new CmdResultData
            {
                Data = byteList.ToArray(),
                CanReply = ReplyEnum.NO
            };
        }
    }

}
