/*
 * Builds a HALFMODE command from Data, mapping the value 1 to NO and any other value to OFF.
 */
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.XHJ
{
    class SETSLEEPPATTERN : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            string MacName = parameters.GetExtend("MacName");
            // Every model gets the same bytes, e.g. Data 1 gives HALFMODE,NO# and Data 0 gives
            // HALFMODE,OFF#. AK6 also sets CanReply NO.
            switch (MacName)
            {
                case "AK6":
                    return new Data.CmdResultData()
                    {
                        Data = Encoding.ASCII.GetBytes(string.Format("HALFMODE,{0}#", (parameters.Param.Data == "1" ? "NO" : "OFF"))),
                        CanReply = Data.ReplyEnum.NO
                    };
                default:
                    return new Data.CmdResultData
                    {
                        Data = Encoding.ASCII.GetBytes(string.Format("HALFMODE,{0}#", (parameters.Param.Data == "1" ? "NO" : "OFF")))
                    };
            }


        }
    }
}
