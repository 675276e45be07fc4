/*
 * Sends AR21 with the fixed body 60 and ignores the parameter. VSPModeTIME uses the same code with
 * a caller-supplied value.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.BrisaRen.SelneTor.TK202
{
    class VSPMode : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            //开启：ARATK(设备号)AR21,开启+AR10+AR60
            //关闭：ARATK(设备号)AR21,关闭+AR10+AR61
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "AR21","60")
            };
        }
    }
}
