/*
 * Sends text as a JT808 0x8300 message that expects a reply on 0x8300. The GBK text is the second
 * comma-separated field of parameters.Param.Data, preceded by one flag byte chosen by device
 * model.
 */
using System;
using System.Linq;
using System.Text;
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    class TTS : CreateCommandAbstract
    {
        /// <summary>
        /// 按键控制TTS语音
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            // Only strs[1] is sent and the first field is ignored. Any comma inside the text ends
            // it early.
            var strs = parameters.Param.Data.Split(',');
            var commandBytes = System.Text.Encoding.GetEncoding("GBK").GetBytes(strs[1]).ToList();
            var macName = parameters.GetExtend("MacName");
            // A18 and A26 get flag 0x08; every other model, including an unset MacName, gets 0x04.
            if (macName == "A18"||macName=="A26")
            {
                commandBytes.Insert(0, 0x08);
            }
            else 
            {
                commandBytes.Insert(0, 0x04);
            }
                        
            var cmd = new CmdResultData();
            cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x83, 0x00 }, commandBytes);
            cmd.CanReply = ReplyEnum.YES;
            cmd.RespondCode = new byte[] { 0x83, 0x00 };
            return cmd;
        }
    }
}
