/*
 * Returns the fixed three-character command 000# for every device and parameter, with no device id
 * or time.
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.XHJ
{
    class CFOFF : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            return new Data.CmdResultData
            {
                Data = Encoding.ASCII.GetBytes("000#")
            };
        }
    }
}
