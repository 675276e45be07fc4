/*
 * Builds the find-car mode command from the fixed text "Mode,2,10,5#"; the device name decides
 * only the reply handling.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.ZhengTang
{
    internal class FINDCAR : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string macname = parameters.GetExtend("MacName");
            // Only "CT-A7" waits for reply code 0x15. Every other name, CT-A7W included, sends the
            // same bytes with CanReply set to NO.
            if (macname == "CT-A7")
            {
                return new CmdResultData
                {
                    Data = Assembles.Assemble("Mode,2,10,5#"),
                    CanReply = ReplyEnum.YES,
                    RespondCode = new byte[] { 0x15 }
                };
            }
            else
            {
                return new CmdResultData
                {
                    Data = Assembles.Assemble("Mode,2,10,5#"),
                    CanReply = ReplyEnum.NO
                };
            }
    
        }
    }
}
