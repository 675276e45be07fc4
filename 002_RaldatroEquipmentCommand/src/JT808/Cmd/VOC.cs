/*
 * Sends "DB," plus parameters.Param.Data plus "#" as GBK text in a 0x8300 message behind a 0x01
 * byte, expecting a reply. For example, "5" gives "DB,5#", and macName does not change the output.
 */
using System.Linq;
using System.Text;
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    class VOC : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var macName = parameters.GetExtend("MacName");
            var commandBytes = System.Text.Encoding.GetEncoding("GBK").GetBytes(string.Format("{0}{1}#", "DB,", parameters.Param.Data)).ToList();
            commandBytes.Insert(0, 0x01);

            CmdResultData cmd = new CmdResultData();
            cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x00 }, commandBytes);
            cmd.CanReply = ReplyEnum.YES;
            cmd.RespondCode = new byte[] { 0x83, 0x00 };
            return cmd;
        }
    }
}
