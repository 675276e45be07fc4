/*
 * Returns the fixed ASCII text "<SPBSJ*P:BSJINI>" directly as the command bytes, without passing
 * it through Assembles or reading any parameter.
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 重启设备
    /// </summary>
    class RESETNEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            CmdResultData cmd = new CmdResultData();
            cmd.Data = Encoding.ASCII.GetBytes("<SPBSJ*P:BSJINI>");
            return cmd;
        }
    }
}
