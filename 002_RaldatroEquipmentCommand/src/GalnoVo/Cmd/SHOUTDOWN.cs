/*
 * Builds a shutdown-style command chosen by model. Each branch is fixed, ignores the parameters
 * and expects a reply with response code 21. X2 gets "SWMODE,0,0#", X3 a fixed MODE string, G202
 * "GPS,OFF#", and all other models "SHUTDOWN#".
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// 待机关机
    /// </summary>
    class SHOUTDOWN : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var MacName = parameters.GetExtend("MacName");
            if (MacName == "X2")
            {
                return new CmdResultData
                {
                    Data = Assembles.Assemble($"SWMODE,0,0#"),
                    RespondCode = new byte[]{21},
                    CanReply = ReplyEnum.YES
                }; //X2
            }
            else if (MacName == "X3")
            {
                //AT+GTMODE,123456789012,MODE,2,86400,1,1,0,1#
                return new CmdResultData
                {
                    Data = Assembles.Assemble("MODE,2,86400,1,1,0,1#"),
                    RespondCode = new byte[]{21},
                    CanReply = ReplyEnum.YES
                };
            }
            else if (MacName == "G202")
            {
                // For G202 the payload turns GPS off instead of sending a shutdown keyword.
                return new CmdResultData
                {
                    Data = Assembles.Assemble("GPS,OFF#"),
                    RespondCode = new byte[]{21},
                    CanReply = ReplyEnum.YES
                };
            }
            else
            {
                // Null or unrecognised MacName values land here, so this is the default form.
                return new CmdResultData
                {
                    Data = Assembles.Assemble("SHUTDOWN#"),
                    RespondCode = new byte[]{21},
                    CanReply = ReplyEnum.YES
                };
            }
        }
    }
}
