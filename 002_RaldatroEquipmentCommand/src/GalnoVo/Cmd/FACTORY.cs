/*
 * Sends "FACTORY#" to every model. Only CT-GS02B, CT-ZT06W and CT-A7W are marked as replying with
 * respond code 0x15; all other models get the same text flagged as expecting no reply.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class FACTORY : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string mac = parameters.GetExtend("MacName");
            if (mac == "CT-GS02B" || mac == "CT-ZT06W" || mac == "CT-A7W")
            {
                return new CmdResultData()
                {
                    Data = Assembles.Assemble($"FACTORY#"),
                    CanReply = ReplyEnum.YES,
                    RespondCode = new byte[] { 0x15 }
                };
            }
            else
                return new CmdResultData()
                {
                    Data = Assembles.Assemble($"FACTORY#"),
                    CanReply = ReplyEnum.NO
                };
        }
    }
}
