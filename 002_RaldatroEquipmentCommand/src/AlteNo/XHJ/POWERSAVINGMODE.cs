/*
 * Builds the SAVE command with Data appended, without Macid or time. For example, Data 1 gives
 * SAVE,1#.
 */
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.XHJ
{
    class POWERSAVINGMODE : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            string MacName = parameters.GetExtend("MacName");
            // The payload is the same for every model. Only AK6 sets CanReply to NO, and the
            // default case leaves it unset.
            switch (MacName)
            {
                case "AK6":
                    return new Data.CmdResultData()
                    {
                        Data = Encoding.ASCII.GetBytes(string.Format("SAVE,{0}#", parameters.Param.Data)),
                        CanReply = Data.ReplyEnum.NO
                    };
                default:
                    return new Data.CmdResultData
                    {
                        Data = Encoding.ASCII.GetBytes(string.Format("SAVE,{0}#", parameters.Param.Data))
                    };
            }
        }
    }
}
