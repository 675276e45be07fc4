/*
 * Sends "NEWS,{data}#" in ASCII with no HQ header, Macid or time field, and marks it as not
 * expecting a reply.
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.TianHe.Cmd
{
    class ALRAMPHONE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var cmd = string.Format("NEWS,{0}#", parameters.Param.Data);

            return new CmdResultData
            {
                CanReply = ReplyEnum.NO,
                Data = Encoding.ASCII.GetBytes(cmd)
            };
        }

    }
}
