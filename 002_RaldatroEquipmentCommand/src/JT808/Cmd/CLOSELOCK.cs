/*
 * Builds a lock-close command in one of two encodings selected by MacName, both carrying the same
 * IsRepeat and Cache extension entries. MD808 uses 0x86 0x00 with body 08 00 and awaits a reply.
 * Every other model uses 0x85 0x00 with body 01 and CanReply NO.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 关锁控制
    /// </summary>
    class CLOSELOCK : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string macName = parameters.GetExtend("MacName");

            if(macName=="MD808")
            {
                byte[] tempbytes = Assembles.Assemble(parameters.Macid, new byte[] { 0x86, 0x00 }, new byte[] { 0x08, 0x00 });

                Dictionary<string, string> wheres = new Dictionary<string, string>();
                wheres.Add("IsRepeat", "123");
                wheres.Add("Cache", "30");

                //重发机制
                CmdResultData _resultOther = new CmdResultData();
                _resultOther.ExtData = wheres;
                _resultOther.Data = tempbytes;
                _resultOther.CanReply = ReplyEnum.YES;
                // The expected response code is the same two bytes as the outgoing message ID.
                _resultOther.RespondCode = new byte[] { 0x86,0x00 };

                return _resultOther;
            }
       
            {
                //标准指令
                byte[] tempbytes = Assembles.Assemble(parameters.Macid, new byte[] { 0x85, 0x00 }, new byte[] { 0x01 });

                Dictionary<string, string> wheres = new Dictionary<string, string>();
                wheres.Add("IsRepeat", "123");
                wheres.Add("Cache", "30");

                // This path sets no RespondCode, consistent with CanReply NO, but ExtData is still
                // attached.
                return new CmdResultData()
                {
                    Data = tempbytes,
                    CanReply = ReplyEnum.NO,
                    ExtData = wheres
                };
            }
        }
    }
}
