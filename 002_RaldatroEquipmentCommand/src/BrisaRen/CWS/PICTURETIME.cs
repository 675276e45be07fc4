/*
 * Sends AY03 with three integers, the first two zero-padded to four digits and the third to one,
 * so "5,30,2" becomes "000500302".
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.BrisaRen.CWS
{
    class PICTURETIME : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string[] arr = parameters.Param.Data.Split(',');
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "AY03", $"{int.Parse(arr[0]):d4}{int.Parse(arr[1]):d4}{int.Parse(arr[2]):d1}")
            };
        }
    }
}
