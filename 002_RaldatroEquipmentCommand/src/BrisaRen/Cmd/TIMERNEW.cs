/*
 * Builds the AR13 frame with the payload left-padded with zeros to four characters, so "30"
 * becomes "0030".
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    class TIMERNEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData
            {
                Data = Assembles.Assemble(parameters.Macid, "AR13", parameters.Param.Data.PadLeft(4,'0')),
            };
        }
    }
}
