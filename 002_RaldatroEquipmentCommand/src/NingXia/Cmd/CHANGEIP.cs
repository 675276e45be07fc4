/*
 * Builds a binary command 0x6F whose content is the ASCII bytes of the parameter. No response code
 * is set.
 */
using System.Text;

namespace Raldatro.EquipmentCommand.NingXia.Cmd
{
    class CHANGEIP : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            return new Data.CmdResultData
            {
                Data = Assembles.Assemble(parameters.Macid, 0x6F, Encoding.ASCII.GetBytes(parameters.Param.Data))
            };
        }
    }
}
