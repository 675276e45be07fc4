/*
 * Returns the fixed 111# command for every device. The TC05 case only breaks out of the switch, so
 * it gets the same bytes as any other MacName.
 */
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.XHJ
{
    class SFON : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            string MacName = parameters.GetExtend("MacName");
            switch (MacName)
            {
                case "TC05":
                    break;
            }
            return new Data.CmdResultData
            {
                Data = Encoding.ASCII.GetBytes("111#")
            };
        }
    }
}
