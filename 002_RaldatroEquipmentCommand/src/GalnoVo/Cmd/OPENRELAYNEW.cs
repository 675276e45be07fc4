/*
 * Produces the fixed "PRELAY,0#" command, leaving RespondCode and CanReply at their defaults;
 * CLOSERELAYNEW differs only by sending "PRELAY,1#".
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{ /// <summary>
  /// 开启继电器
  /// </summary>
    class OPENRELAYNEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(string.Format("PRELAY,0#")),
            };
        }
    }
}
