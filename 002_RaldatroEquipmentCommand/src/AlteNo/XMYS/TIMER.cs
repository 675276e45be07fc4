/*
 * Builds a D1 frame with Macid, Assembles.GetTime, the caller's Data and a fixed trailing 1,
 * setting no CanReply or RespondCode.
 */
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.XMYS
{
    class TIMER : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            return new Data.CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(string.Format("*HQ,{0},D1,{1},{2},1#", parameters.Macid, Assembles.GetTime, parameters.Param.Data))
            };
        }
    }
}
