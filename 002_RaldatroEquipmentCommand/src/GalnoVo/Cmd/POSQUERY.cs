/*
 * Builds the position-query command, choosing the payload by the MacName extension value. Every
 * branch sets response code 21 and expects a reply.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class POSQUERY : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var MacName = parameters.GetExtend("MacName");
            // CT-A7W and CT-A7 get the same "123#" payload. Any other model, including a null or
            // empty MacName, gets the "DWXX,000000#" query. Model names are compared exactly and
            // case-sensitively.
            if (MacName == "CT-A7W")
            {
               // AT+UFDW,123456789012#watch定位
                return new CmdResultData
                {
                    Data = Assembles.Assemble("123#"),
                    RespondCode = new byte[]{21},
                    CanReply = ReplyEnum.YES,
                };
            }
            else if (MacName == "CT-A7")
            {
                // AT+UFDW,123456789012#watch定位
                return new CmdResultData
                {
                    Data = Assembles.Assemble("123#"),
                    RespondCode = new byte[] { 21 },
                    CanReply = ReplyEnum.YES
                };
            }
            else
            {
                //AT+UFDW,123456789012,DWXX,000000,2017-06-30 16:16:08#查询定位
                return new CmdResultData
                {
                    Data = Assembles.Assemble("DWXX,000000#"),
                    RespondCode = new byte[]{21},
                    CanReply = ReplyEnum.YES
                };
            }
        }
    }
}
