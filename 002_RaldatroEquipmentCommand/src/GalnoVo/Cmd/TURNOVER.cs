/*
 * Builds "TURNOVER,a,b,c,d,e#" from the first five items of GetParams, with no response code and
 * no reply expected. Extra items are dropped.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// 翻转控制指令
    /// </summary>
    class TURNOVER : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var paras = parameters.Param.GetParams();
            return new CmdResultData
            {
                Data = Assembles.Assemble($"TURNOVER,{paras[0]},{paras[1]},{paras[2]},{paras[3]},{paras[4]}#"),
                CanReply = ReplyEnum.NO
            };
        }
    }
}
