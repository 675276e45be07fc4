/*
 * Maps a sensitivity level from 0 to 3 to a fixed vibration setting text, frames it with
 * Assembles.Assemble and expects reply code 0x15.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.ZhengTang
{
    internal class SHOCKSET : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string data = "";
            // Level 0 sends "CF". Levels 1, 2 and 3 send "BF,30,n,300" with n of 7, 12 and 20. Any
            // other value matches no case, so data keeps its initial empty value.
            switch (parameters.Param.Data)
            {
                //强
                case "0":
                    data = "CF";
                    break;
                //中
                case "1":
                    data = "BF,30,7,300";
                    break;
                //弱
                case "2":
                    data = "BF,30,12,300";
                    break;
                //禁用
                case "3":
                    data = "BF,30,20,300";
                    break;
            }
            return new CmdResultData
            {
                Data = Assembles.Assemble(data),
                CanReply = ReplyEnum.YES,
                RespondCode = new byte[] { 0x15 }
            };
        }
    }
}
