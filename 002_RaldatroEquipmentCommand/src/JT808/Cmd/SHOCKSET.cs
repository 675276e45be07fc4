/*
 * Sends Param.Data as raw ASCII bytes under command word 0x81 0x06. Characters outside ASCII
 * become '?', and no reply fields are set.
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 陀螺仪灵敏度设置
    /// </summary>
    class SHOCKSET : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {

            CmdResultData cmd = new CmdResultData();

            cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x06 }, Encoding.ASCII.GetBytes(parameters.Param.Data));
            return cmd;
        }
    }
}
