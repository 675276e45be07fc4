/*
 * Builds a fixed upload-time command by putting the raw data, a list of times, after "TIMER,". It
 * is framed by Assemble, expects response code 0x80 and allows a reply.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVoOld2.Cmd
{
    /// <summary>
    /// 固定上传时间设置GuMi-GF110
    /// TIMER,hh0:mm0, hh1:mm1, hh2:mm2, hh3:mm3, hh4:mm4, hh5:mm5, hh6:mm6, hh7:mm7#
    /// </summary>
    class TIMERNEW : CreateCommandAbstract
    {
        public override CmdResultData Create(Raldatro.EquipmentCommand.Data.ParamData parameters)
        {
            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(string.Format("TIMER,{0}#", parameters.Param.Data));
            result.RespondCode = new byte[] { 0x80 };
            result.CanReply = Data.ReplyEnum.YES;

            return result;
        }
    }
}
