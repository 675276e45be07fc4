/*
 * Builds a frame for the device in parameters.Macid with command byte 0xD2, passing the parameter
 * text as ASCII bytes for the payload.
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.GalteTix.Cmd
{
    /// <summary>
    /// 远程升级
    /// </summary>
    class REMOTEUPGRADE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, 0xD2, Encoding.ASCII.GetBytes(parameters.Param.Data))
            };
        }
    }
}
