/*
 * Builds a frame for the device in parameters.Macid with command byte 0x77, passing the parameter
 * text as ASCII bytes for the payload.
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.GalteTix.Cmd
{
    /// <summary>
    /// 中心指令
    /// </summary>
    class CENTER : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, (byte)0x77, Encoding.ASCII.GetBytes(parameters.Param.Data))
            };
        }
    }
}
