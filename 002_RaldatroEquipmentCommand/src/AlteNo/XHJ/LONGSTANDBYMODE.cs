/*
 * Builds the SUPD command from Data multiplied by 60. Every model gets the same bytes, and only
 * AK6 sets CanReply NO.
 */
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.XHJ
{
    class LONGSTANDBYMODE : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            // Data must be an integer or int.Parse throws. For example, 2 becomes 120, giving
            // SUPD,120#.
            int time = int.Parse(parameters.Param.Data) * 60;

            string MacName = parameters.GetExtend("MacName");
            switch (MacName)
            {
                case "AK6":
                    return new Data.CmdResultData()
                    {
                        Data = Encoding.ASCII.GetBytes(string.Format("SUPD,{0}#", time.ToString())),
                        CanReply = Data.ReplyEnum.NO
                    };
                default:
                    return new Data.CmdResultData
                    {
                        Data = Encoding.ASCII.GetBytes(string.Format("SUPD,{0}#", time.ToString()))
                    };
            }
        }
    }
}
