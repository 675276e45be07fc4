/*
 * Builds the LM710 LED indicator switch as plain ASCII "*HQ,<Macid>,AA,<param>#". The parameter
 * data is inserted as given, and no reply is expected.
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.GalnoVo.LM710
{
    internal class LIGHT : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(string.Format("*HQ,{0},AA,{1}#", parameters.Macid,
                                            parameters.Param.Data)),
                CanReply = ReplyEnum.NO
            };
        }
    }
}
