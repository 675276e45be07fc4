/*
 * Builds an R12 frame from Macid and Assembles.GetTime. No parameter, CanReply or RespondCode is
 * set.
 */
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    class CONFIRM : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            return new Data.CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(string.Format("*HQ,{0},R12,{1}#",
                    parameters.Macid, Assembles.GetTime))
            };
        }
    }
}
