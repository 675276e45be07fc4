/*
 * Sends the caller's number under code AR08 as exactly three characters, with no reply expected.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    class CONTINUITYWORK: CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {

            string data = parameters.Param.Data;
            data = data.PadLeft(3, '0');
            // Padding never shortens, so "7" becomes 007, while an input longer than three
            // characters falls back to 000.
            if (data.Length > 3)
            {
                data = "000";
            }
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "AR08", data),
                CanReply = ReplyEnum.NO
            };
        }
    }
}
