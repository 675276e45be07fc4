/*
 * Sends the fixed GBK text "<SPBSJ*P:BSJGPS*7H:0,0>" behind a 0x01 prefix under 0x83 0x00 and
 * expects a reply carrying 0x83 0x00. No parameter other than Macid is read.
 */
using Raldatro.EquipmentCommand.Data;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 发射模式-6
    /// </summary>
    class ROLMode : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {


            var data = Encoding.GetEncoding("GBK").GetBytes("<SPBSJ*P:BSJGPS*7H:0,0>").ToList();

            data.Insert(0, 0x01);

            CmdResultData cmd = new CmdResultData();
            cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x00 }, data);
            cmd.CanReply = ReplyEnum.YES;
            cmd.RespondCode = new byte[] { 0x83, 0x00 };
            return cmd;
        }
    }
}
