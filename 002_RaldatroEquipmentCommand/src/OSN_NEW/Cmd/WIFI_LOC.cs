/*
 * Builds the fixed ASCII text "wifi1" and marks it as expecting no reply. The parameters are not
 * read.
 */
using System.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.OSN_NEW.Cmd
{
    class WIFI_LOC : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData
            {
                Data =Encoding.ASCII.GetBytes("wifi1"),
                CanReply = ReplyEnum.NO
            };
        }
    }
}
