/*
 * Builds a T1 frame with a fixed trailing 1 from Macid and Assembles.GetTime. It sets neither
 * CanReply nor RespondCode.
 */
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    class BEGINTAPE : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            return new Data.CmdResultData()
            {
                Data = Encoding.ASCII.GetBytes(string.Format("*HQ,{0},T1,{1},1#",
                    parameters.Macid, Assembles.GetTime))
            };
        }
    }
}
