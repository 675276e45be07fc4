/*
 * Returns a fixed "WIFION#" command for every device model, ignoring its parameters, with response
 * code 21 and a reply expected.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class POSWIFINOW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            //AT+POSWIFI,123456789012,POWIFI,123456#   设备收到定位指令,立即定位并返回: 手表定位基站WIFI信息短信
            
            return new CmdResultData()
            {
                Data = Assembles.Assemble("WIFION#"),
                RespondCode = new byte[]{21},
                CanReply = ReplyEnum.YES
            };
        }
    }
}
