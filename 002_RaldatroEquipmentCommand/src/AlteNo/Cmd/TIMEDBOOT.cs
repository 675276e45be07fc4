/*
 * Builds an S60 frame from the constructor's ManuId with the payload (mode,3,value,24), where the
 * value is Param.Data. The 3 and 24 are literals, and the reply is awaited and matched on S60.
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 定时开机
    /// </summary>
    class TIMEDBOOT : CreateCommandAbstract
    {
        private string ManuId { get; set; }
        public TIMEDBOOT(string manuId)
        {
            ManuId = manuId;
        }

        public override CmdResultData Create(ParamData parameters)
        {
            var resultData = new CmdResultData();
            resultData.Data = Encoding.ASCII.GetBytes(string.Format("*{0},{1},S60,{2},(mode,3,{3},24)#", ManuId, parameters.Macid, Assembles.GetTime, parameters.Param.Data));
            resultData.CanReply = ReplyEnum.YES;
            resultData.RespondCode = Encoding.ASCII.GetBytes("S60");
            return resultData;
        }
    }
}
