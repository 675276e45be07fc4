/*
 * Produces the fixed "PRELAY,1#" command, leaving RespondCode and CanReply at their defaults;
 * OPENRELAYNEW sends "PRELAY,0#" the same way.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{ /// <summary>
  /// 关闭继电器
  /// </summary>
    class CLOSERELAYNEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(string.Format("PRELAY,1#")),
            };
        }
    }
}
