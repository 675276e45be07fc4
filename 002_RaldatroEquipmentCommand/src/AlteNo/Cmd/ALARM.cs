/*
 * Builds an R7 frame for the device from Macid and the value of Assembles.GetTime. It takes no
 * caller parameter and is marked CanReply YES.
 */
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    class ALARM : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            return new Data.CmdResultData()
            {
                Data = Encoding.ASCII.GetBytes(string.Format("*HQ,{0},R7,{1}#",
                    parameters.Macid, Assembles.GetTime)),
                CanReply = Data.ReplyEnum.YES
            };
        }
    }
}
