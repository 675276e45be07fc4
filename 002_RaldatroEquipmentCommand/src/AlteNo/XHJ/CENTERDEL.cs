/*
 * Returns the fixed text CENTER,D# for every device, with no device id, time or RespondCode.
 */
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.XHJ
{
    class CENTERDEL : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            return new Data.CmdResultData
            {
                Data = Encoding.ASCII.GetBytes("CENTER,D#")
            };
        }
    }
}
