/*
 * Sends the parameter string unchanged as the AR21 body, with no padding or checks, unlike the
 * fixed 60 in VSPMode.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.BrisaRen.SelneTor.TK202
{
    class VSPModeTIME : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string time = parameters.Param.Data;
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid,"AR21",time)
            };
        }
    }
}
