using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.XYHH.Cmd
{
    /// <summary>
    /// 录取SIM卡ICCID
    /// 发送：SR+imei+,85,3
    ///应答：iccid/OK
    /// </summary>
    class GETICCID : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> byteList = new List<byte>();
            // Macid is inserted as text right after "SR", with no separator.
            byteList.AddRange(Encoding.ASCII.GetBytes("SR" + parameters.Macid + ",85,3"));
            byteList.AddRange(new byte[] { 13, 10 });

            var cmdResult = new CmdResultData();
            cmdResult.Data = byteList.ToArray();
            cmdResult.CanReply = ReplyEnum.YES;
            // The reply is matched by the single byte 0x15, which GETVERSION shares.
            cmdResult.RespondCode = new byte[] { 0x15 };
            return cmdResult;
        }
    }
}
