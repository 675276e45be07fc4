/*
 * Builds the overspeed alarm command. JT371 maps the first of five parameters to ON or OFF and
 * copies the other four. Other models send either "SODALM,OFF#" or the data followed by the fixed
 * values 3, 2 and 60.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// 超速报警指令
    /// </summary>
    class SODALM : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var MacName = parameters.GetExtend("MacName");
            if (MacName == "JT371")
            {
                var items = parameters.Param.GetParams();
                // Only "1" means ON, and five items are read, so 1,80,3,2,60 gives
                // "SODALM,ON,80,3,2,60#".
                var isOnOrOff = items[0] == "1" ? "ON" : "OFF";
                var data=$"SODALM,{isOnOrOff},{items[1]},{items[2]},{items[3]},{items[4]}#";
                return new CmdResultData
                {
                    Data = Assembles.Assemble(data),
                    RespondCode = new byte[] { 21 },
                    CanReply = ReplyEnum.YES
                };
            }
            else
            {
                // Only the exact, case-sensitive "OFF" selects the off form.
                if (parameters.Param.Data == "OFF")
                {
                    return new CmdResultData
                    {
                        Data = Assembles.Assemble("SODALM,OFF#"),
                        RespondCode = new byte[] { 21 },
                        CanReply = ReplyEnum.YES
                    };
                }
                else
                {
                    // Data "120" produces "SODALM,ON,120,3,2,60#".
                    return new CmdResultData
                    {
                        Data = Assembles.Assemble($"SODALM,ON,{parameters.Param.Data},3,2,60#"),
                        RespondCode = new byte[] { 21 },
                        CanReply = ReplyEnum.YES
                    };
                }
            }
        }
    }
}
