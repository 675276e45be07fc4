/*
 * Builds the bare CENTER,A command with Data appended, with no Macid or time. For example, Data 5
 * gives CENTER,A,5#.
 */
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.XHJ
{
    class CENTERNEW : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            string MacName = parameters.GetExtend("MacName");
            // Both branches send the same bytes. AK6 differs only in setting CanReply to NO, and
            // other models leave it unset.
            switch (MacName)
            {
                case "AK6":
                    return new Data.CmdResultData()
                    {
                        Data = Encoding.ASCII.GetBytes(string.Format("CENTER,A,{0}#", parameters.Param.Data)),
                        CanReply = Data.ReplyEnum.NO
                    };
                default:
                    return new Data.CmdResultData
                    {
                        Data = Encoding.ASCII.GetBytes(string.Format("CENTER,A,{0}#", parameters.Param.Data))
                    };
            }
        }
    }
}
