/*
 * Builds a frame for the device in parameters.Macid with command byte 0x69, passing the parameter
 * text as ASCII bytes for the payload.
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.GalteTix.Cmd
{
    /// <summary>
    /// 配置参数指令 
    /// </summary>
    class SETPARAM : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, 0x69, Encoding.ASCII.GetBytes(parameters.Param.Data))
            };
        }
    }
}
