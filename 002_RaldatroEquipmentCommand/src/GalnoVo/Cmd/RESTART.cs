/*
 * Returns a fixed "RESET#" command with no response code or reply flag set, so the CmdResultData
 * defaults apply.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// 重启手表
    /// </summary>
    class RESTART : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData
            {
                Data = Assembles.Assemble("RESET#")
            };
        }
    }
}
