/*
 * Builds "SPEEDCHECK,a,b,c,d,e#" from the first five items of GetParams, with no reply expected.
 * At least five items are needed to fill it.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// 速度检查
    /// </summary>
    class SPEEDCHECK : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var paras = parameters.Param.GetParams();
            return new CmdResultData
            {
                Data = Assembles.Assemble($"SPEEDCHECK,{paras[0]},{paras[1]},{paras[2]},{paras[3]},{paras[4]}#"),
                CanReply = ReplyEnum.NO
            };
        }
    }
}
