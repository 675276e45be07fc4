/*
 * Builds a WKMD frame with Param.Data placed straight after the device id. It has no time field
 * and asks for no reply.
 */
using System.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    class LOCATIONMODENEW : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Encoding.ASCII.GetBytes($"*HQ,{parameters.Macid},WKMD,{parameters.Param.Data}#"),
                CanReply = ReplyEnum.NO
            };
        }
    }
}
