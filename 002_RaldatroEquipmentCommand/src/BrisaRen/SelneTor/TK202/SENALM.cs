/*
 * Sends AR60 when the parameter is exactly "1" and AR61 for any other string, including empty, in
 * both cases with an empty body.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.BrisaRen.SelneTor.TK202
{
    //设防开启：ARATK(设备号)AR60
    //设防关闭：ARATK(设备号)AR61
    /// <summary>
    /// 设防命令
    /// </summary>
    class SENALM : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, parameters.Param.Data == "1" ? "AR60":"AR61","")
            };
        }
    }
}
