/*
 * Sends the fixed GBK text "JT,MONTOR#" behind a 0x01 prefix byte under command word 0x83 0x00 and
 * marks a reply as expected with that same code. Only Macid is read from the parameters.
 */
using Raldatro.EquipmentCommand.Data;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 设备监听
    /// </summary>
    class REMOTELISTENN : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var data = Encoding.GetEncoding("GBK").GetBytes("JT,MONTOR#").ToList();

            data.Insert(0, 0x01);

            CmdResultData cmd = new CmdResultData();
            cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x00 }, data);
            cmd.CanReply = ReplyEnum.YES;
            cmd.RespondCode = new byte[] { 0x83, 0x00 };
            return cmd;
        }
    }
}
