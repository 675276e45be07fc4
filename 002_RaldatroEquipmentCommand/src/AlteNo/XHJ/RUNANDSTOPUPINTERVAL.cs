/*
 * Builds the TIMER command with Data appended, without Macid or time. For example, Data 60 gives
 * TIMER,60#.
 */
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.XHJ
{
    class RUNANDSTOPUPINTERVAL : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            string MacName = parameters.GetExtend("MacName");
            // Both branches send identical bytes. AK6 alone sets CanReply NO, and the default case
            // leaves it unset.
            switch (MacName)
            {
                case "AK6":
                    return new Data.CmdResultData()
                    {
                        Data = Encoding.ASCII.GetBytes(string.Format("TIMER,{0}#", parameters.Param.Data)),
                        CanReply = Data.ReplyEnum.NO
                    };
                default:
                    return new Data.CmdResultData
                    {
                        Data = Encoding.ASCII.GetBytes(string.Format("TIMER,{0}#", parameters.Param.Data))
                    };
            }
        }
    }
}
