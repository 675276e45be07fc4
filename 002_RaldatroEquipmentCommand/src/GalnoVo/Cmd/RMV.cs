/*
 * Builds the RMV command. The exact text "OFF" yields "RMV,OFF#"; any other value is sent as
 * "RMV,ON,<data>#", so "300" gives "RMV,ON,300#".
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class RMV : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // The comparison is case-sensitive, so "off" takes the ON branch.
            if (parameters.Param.Data == "OFF")
            {
                return new CmdResultData
                {
                    Data = Assembles.Assemble("RMV,OFF#"),
                    RespondCode=new byte[]{21},
                    CanReply=ReplyEnum.YES
                };
                
            }
            else
            {
                return new CmdResultData
                {
                    Data= Assembles.Assemble($"RMV,ON,{parameters.Param.Data}#"),
                    RespondCode = new byte[]{21},
                    CanReply=ReplyEnum.YES,
                };
            }
        }
    }
}
