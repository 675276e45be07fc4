using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.GalnoVo.LM710
{
    internal class VIBRATIONALARM : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Param.Data goes after "ZD" unchanged as the alarm mode. The frame is plain ASCII
            // with the device id and awaits no reply.
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(string.Format("*HQ,{0},ZD,{1}#", parameters.Macid,
                                            parameters.Param.Data)),
                CanReply = ReplyEnum.NO
            };
        }
    }
}
