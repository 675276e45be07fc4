/*
 * Builds an S60 frame from the constructor's ManuId carrying (sound,02,value), where the value is
 * Param.Data. It differs from SODALM only by the fixed 02 field, and the reply is matched on S60.
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 设置报警处理
    /// 说明：超速，周界，碰撞，震动，断电报警
    /// </summary>
    class VOC_ALRM : CreateCommandAbstract
    {
        private string ManuId { get; set; }

        public VOC_ALRM(string manuId)
        {
            ManuId = manuId;
        }

        public override CmdResultData Create(ParamData parameters)
        {
            var resultData = new CmdResultData();
            resultData.Data = Encoding.ASCII.GetBytes(string.Format("*{0},{1},S60,{2},(sound,02,{3})#", ManuId, parameters.Macid, Assembles.GetTime, parameters.Param.Data));
            resultData.CanReply = ReplyEnum.YES;
            resultData.RespondCode = Encoding.ASCII.GetBytes("S60");
            return resultData;
        }
    }
}
