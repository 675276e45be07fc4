/*
 * Builds the ASCII text command "ST300CMD;<macid>;02;Enable1" for the given device id and marks it
 * as expecting no reply.
 */
using System.Text;

namespace Raldatro.EquipmentCommand.NM_ST.Cmd
{
    class CLOSERELAY : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            string macid = parameters.Macid;
            return new Data.CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(string.Format("ST300CMD;{0};02;Enable1", macid)),
                CanReply = Data.ReplyEnum.NO
            };
        }
       
    }
}
