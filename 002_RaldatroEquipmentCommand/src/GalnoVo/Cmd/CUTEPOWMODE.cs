/*
 * Builds a "MODE,3,...#" command. JT371 sends the raw parameter data followed by ",1,1,1", while
 * other models send the first two entries from GetParams. Both expect a reply with respond code
 * 0x15.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// 特殊省电模式
    /// </summary>
    class CUTEPOWMODE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // GetParams runs before the model check, so it is evaluated for JT371 too, although
            // only the fallback branch reads it.
            string[] paramStr = parameters.Param.GetParams();
            string mac = parameters.GetExtend("MacName");
            if(mac== "JT371")
            {
                return new CmdResultData()
                {
                    Data = Assembles.Assemble($"MODE,3,{parameters.Param.Data},1,1,1#"),
                    RespondCode = new byte[] { 0x15 },
                    CanReply=ReplyEnum.YES
                };
            }
            return new CmdResultData()
            {
                Data = Assembles.Assemble($"MODE,3,{paramStr[0]},{paramStr[1]}#"),
                RespondCode = new byte[] { 0x15 },
                CanReply=ReplyEnum.YES
            };
        }
    }
}
