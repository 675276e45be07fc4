/*
 * Builds an S60 frame prefixed with the constructor's ManuId. Its payload is the parenthesised
 * group (sound,value), with Param.Data as the value. The result awaits a reply matched on the S60
 * code.
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 超速时范围后静音
    /// </summary>
    class SODALM : CreateCommandAbstract
    {
        private string ManuId { get; set; }

        public SODALM(string manuId)
        {
            ManuId = manuId;
        }

        public override CmdResultData Create(ParamData parameters)
        {
            var resultData = new CmdResultData();
            resultData.Data = Encoding.ASCII.GetBytes(string.Format("*{0},{1},S60,{2},(sound,{3})#", ManuId, parameters.Macid, Assembles.GetTime, parameters.Param.Data));
            resultData.CanReply = ReplyEnum.YES;
            resultData.RespondCode = Encoding.ASCII.GetBytes("S60");
            return resultData;
        }
    }
}
