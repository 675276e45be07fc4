/*
 * Picks the command text by the MacName extension. Models GT371, X2 and X3 get the fixed "ZLY#",
 * and every other name gets an AT+SMS autorec line carrying the caller's parameter data. Both
 * results expect a reply with respond code 0x15.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// 自动接听开关
    /// </summary>
    class AUTOREC : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string mac = parameters.GetExtend("MacName");
            if (mac== "GT371" || mac == "X2" || mac == "X3")
            {
                return new CmdResultData()
                {
                    Data = Assembles.Assemble("ZLY#"),
                    RespondCode = new byte[] { 0x15 },
                    CanReply=ReplyEnum.YES
                };
            }
            else
            {
                // The parameter fills the last field, so Param.Data "1" yields
                // "AT+SMS=autorec,123456,1#".
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(string.Format("AT+SMS=autorec,123456,{0}#", parameters.Param.Data)),
                    RespondCode = new byte[] { 0x15 },
                    CanReply=ReplyEnum.YES
                };
            }
        }
    }
}
