/*
 * Encodes the message text in GB2312 and sends it as the content of a 0x3A BSJ frame, leaving
 * CanReply and RespondCode at their defaults.
 */
using System.Text;
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;

namespace Raldatro.EquipmentCommand.BSJ.Cmd
{
    class SCHEDMSG : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            //多数命令是没有湖边4字节的 。例如：立即定位 查询 重置定位 调度消息 停止追踪..............
            StringData p = parameters.Param;
            byte[] byteResult = System.Text.Encoding.GetEncoding("GB2312").GetBytes(p.Data);

            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, 0x3A, byteResult)
            };
        }
    }
}
