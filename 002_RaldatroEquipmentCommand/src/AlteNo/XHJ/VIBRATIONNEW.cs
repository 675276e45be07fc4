/*
 * Builds the same SENDS command as the SENDS builder, with Data appended and no Macid or time. For
 * example, Data 2 gives SENDS,2#.
 */
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.XHJ
{
    class VIBRATIONNEW : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            string MacName = parameters.GetExtend("MacName");
            // Both branches send identical bytes. AK6 alone gets CanReply NO, and other models
            // leave it unset.
            switch (MacName)
            {
                case "AK6":
                    return new Data.CmdResultData()
                    {
                        Data = Encoding.ASCII.GetBytes(string.Format("SENDS,{0}#", parameters.Param.Data)),
                        CanReply = Data.ReplyEnum.NO
                    };
                default:
                    return new Data.CmdResultData()
                    {
                        Data = Encoding.ASCII.GetBytes(string.Format("SENDS,{0}#", parameters.Param.Data))
                    };
            }
        }
    }
}
