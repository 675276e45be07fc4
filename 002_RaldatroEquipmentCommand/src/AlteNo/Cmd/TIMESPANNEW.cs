/*
 * Builds an S60 frame from the constructor's ManuId carrying (mode,2,value), where the value is
 * Param.Data. It has the same shape as TIMEDBOOT but uses mode 2 and has no trailing field. The
 * reply is matched on S60.
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 时间段设置
    /// </summary>
    class TIMESPANNEW : CreateCommandAbstract
    {
        private string ManuId { get; set; }
        public TIMESPANNEW(string manuId)
        {
            ManuId = manuId;
        }

        public override CmdResultData Create(ParamData parameters)
        {
            var resultData = new CmdResultData();
            resultData.Data = Encoding.ASCII.GetBytes(string.Format("*{0},{1},S60,{2},(mode,2,{3})#", ManuId, parameters.Macid, Assembles.GetTime, parameters.Param.Data));
            resultData.CanReply = ReplyEnum.YES;
            resultData.RespondCode = Encoding.ASCII.GetBytes("S60");
            return resultData;
        }
    }
}
