/*
 * G202 gets the text command "LJDW#", framed by Assemble and expecting a reply. Every other model
 * gets a fixed, prebuilt byte array sent as is, with response code 21 but no reply flag.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class STARTSATELLITE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var MacName = parameters.GetExtend("MacName");
            if (MacName == "G202")
            {
                //AT+UT808,123456789012,LJDW#        立即定位并上传数据
                return new CmdResultData
                {
                    Data = Assembles.Assemble("LJDW#"),
                    RespondCode = new byte[]{21},
                    CanReply = ReplyEnum.YES
                };
            }
            else
            {
                // This array bypasses Assemble entirely, so changes to Assemble's framing do not
                // reach it.
                return new CmdResultData
                {
                    Data = new byte[]{120, 120, 19, 128, 13, 7, 52, 4, 82, 71, 80, 83, 79, 78, 44, 49, 48, 35, 0, 0, 0x35, 0x07, 0x0D, 0x0A},
                    RespondCode = new byte[]{21},
                };
            }
        }
    }
}
