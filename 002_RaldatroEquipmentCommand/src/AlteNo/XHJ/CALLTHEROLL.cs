/*
 * Returns the fixed GPSON# command, with no head, Macid or time. Only the CanReply setting depends
 * on MacName.
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.XHJ
{
    class CALLTHEROLL : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            string MacName = parameters.GetExtend("MacName");
            // AK6 gets CanReply NO. Every other model gets the same bytes and leaves CanReply
            // unset.
            switch (MacName)
            {
                case "AK6":
                    return new Data.CmdResultData()
                    {
                        Data = Encoding.ASCII.GetBytes("GPSON#"),
                        CanReply = Data.ReplyEnum.NO
                    };
                default:
                    return new Data.CmdResultData()
                    {
                        Data = Encoding.ASCII.GetBytes("GPSON#")
                    };
            }
        }
    }
}
