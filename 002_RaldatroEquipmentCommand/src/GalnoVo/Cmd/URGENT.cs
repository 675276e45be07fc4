/*
 * Builds an immediate-report command. Y6 gets a full "AT+SMS=uploc2svr,123456#" string, and every
 * other model gets the short "LJDW#" form. Both pass through Assemble, ignore the parameters, and
 * expect a reply with code 21.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// 发送求助短信
    /// </summary>
    class URGENT : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var MacName = parameters.GetExtend("MacName");
            // Only the exact name Y6 gets the SMS-style text; a null MacName takes the LJDW
            // branch.
            if (MacName == "Y6")
            {
                //AT+SMS=uploc2svr,123456#
                return new CmdResultData
                {
                    Data = Assembles.Assemble("AT+SMS=uploc2svr,123456#"),
                    RespondCode = new byte[]{21},
                    CanReply = ReplyEnum.YES
                };
            }
            else
            {
                //AT+UT808,123456789012,LJDW#        立即定位并上传数据
                return new CmdResultData
                {
                    Data = Assembles.Assemble("LJDW#"),
                    RespondCode = new byte[]{21},
                    CanReply = ReplyEnum.YES
                };
            }
        }
    }
}
