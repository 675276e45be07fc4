/*
 * Reads two parameters and sends a command chosen by the second one, expecting no reply.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class GETSIMNOW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string[] paramStr = parameters.Param.GetParams();
            // A second parameter of "0" selects the FW form, and anything else selects DIAL. For
            // example, ("123","0") gives "FW,123,SIM#" and ("123","1") gives "DIAL,123,1#".
            string data = paramStr[1] == "0" ? $"FW,{paramStr[0]},SIM#" : $"DIAL,{paramStr[0]},1#";
            return new CmdResultData()
            {
                Data = Assembles.Assemble($"{data}"),
                CanReply=ReplyEnum.NO
            };
        }
    }
}
