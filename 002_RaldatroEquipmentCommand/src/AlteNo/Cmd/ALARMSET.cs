/*
 * Builds a KC CMD frame from Macid, the local time as HHmmss and Data after the command word. It
 * is marked repliable and carries the shared six-byte RespondCode.
 */
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    class ALARMSET : CreateCommandAbstract
    {

        /// <summary>
        /// There is no MacName switch, so every device gets this same frame.
        /// </summary>
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            return new Data.CmdResultData()
            {
                Data = Encoding.ASCII.GetBytes(string.Format(string.Format("*HQ,{0},CMD,{1},KC123456 {2}#",
                           parameters.Macid, System.DateTime.Now.ToString("HHmmss"), parameters.Param.Data))),
                CanReply = Data.ReplyEnum.YES,
                RespondCode = new byte[] { 0x43, 0x4F, 0x4E, 0x46, 0x49, 0x47 }
            };
        }
    }

}
