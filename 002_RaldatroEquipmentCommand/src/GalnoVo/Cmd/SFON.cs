/*
 * Returns a fixed "SF#" command, ignoring its parameters, with response code 21 and a reply
 * expected for every model.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class SFON : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            //AT+!,123456789012,SF,123456#   打开手表防拆功能
            return new CmdResultData
            {
                Data = Assembles.Assemble("SF#"),
                RespondCode = new byte[]{21},
                CanReply = ReplyEnum.YES
            };
        }
    }
}
