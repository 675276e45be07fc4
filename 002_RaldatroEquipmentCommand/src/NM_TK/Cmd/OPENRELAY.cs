/*
 * Builds the ASCII text command "**,imei:<macid>,K" for the given device id and marks it as
 * expecting no reply.
 */
using System.Text;

namespace Raldatro.EquipmentCommand.NM_TK.Cmd
{
    class OPENRELAY : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            string macid = parameters.Macid;
            return new Data.CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(string.Format("**,imei:{0},K", macid)),
                CanReply = Data.ReplyEnum.NO
            };
        }
    }
}
