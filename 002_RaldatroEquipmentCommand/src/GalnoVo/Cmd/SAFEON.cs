/*
 * Builds the command that switches tamper protection on: "DFS_ON#" for X2 and G29, "DEFENSE,ON#"
 * for KM06, and "sf123#" for ZGX-17H and HN-17. Each of these expects a reply with code 21.
 * Unlisted models get "111#" with no response code or reply flag.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class SAFEON : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var MacName = parameters.GetExtend("MacName");
            // MacName is compared exactly; a null or unrecognised model reaches the final fallback
            // rather than an error.
            if (MacName == "X2" || MacName == "G29")
            {
                return new CmdResultData
                {
                    Data = Assembles.Assemble("DFS_ON#"),
                    RespondCode = new byte[]{21},
                    CanReply = ReplyEnum.YES
                };
            }
            else if (MacName == "KM06")
            {
                //AT+DF,123456789012,DEFENSE,123456,ON#	开启手表防拆
                //AT+DF,123456789012,DEFENSE,123456,OFF#	关闭手表防拆
                return new CmdResultData
                {
                    Data = Assembles.Assemble("DEFENSE,ON#"),
                    RespondCode = new byte[]{21},
                    CanReply = ReplyEnum.YES
                };
            }
            else if (MacName == "ZGX-17H" || MacName == "HN-17")
            {
                //AT+%,123456,sf123,00#	打开防拆开关
                //AT+%,123456,cf123,00#	关闭防拆开关
                return new CmdResultData
                {
                    Data = Assembles.Assemble("sf123#"),
                    RespondCode = new byte[]{21},
                    CanReply = ReplyEnum.YES
                };
            }
            else
                return new CmdResultData
                {
                    Data = Assembles.Assemble("111#")
                };
        }
    }
}
