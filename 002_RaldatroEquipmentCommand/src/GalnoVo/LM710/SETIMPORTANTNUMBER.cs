/*
 * Builds the LM710 whitelist command as plain ASCII "*HQ,<Macid>,UR,1,<param>#", with the fixed
 * field 1 ahead of the parameter data, and expects no reply.
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.GalnoVo.LM710
{
    internal class SETIMPORTANTNUMBER : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(string.Format("*HQ,{0},UR,1,{1}#", parameters.Macid,
                                            parameters.Param.Data)),
                CanReply = ReplyEnum.NO
            };

        }
    }
}
