/*
 * Returns the fixed RESET# command without Macid or time. MacName decides only whether CanReply is
 * set.
 */
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.XHJ
{
    class RESETNEW : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {

            string MacName = parameters.GetExtend("MacName");
            // AK6 receives CanReply NO, while all other models get the same payload and leave
            // CanReply unset.
            switch (MacName)
            {
                case "AK6":
                    return new Data.CmdResultData()
                    {
                        Data = Encoding.ASCII.GetBytes("RESET#"),
                        CanReply = Data.ReplyEnum.NO
                    };
                default:
                    return new Data.CmdResultData()
                    {
                        Data = Encoding.ASCII.GetBytes("RESET#")
                    };
            }
        }
    }
}
