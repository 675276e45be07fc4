/*
 * Builds an S60 frame prefixed by the constructor's ManuId. Its payload (speed,a,b) takes the
 * first two comma-separated items of Param.Data, and the result awaits a reply matched on S60.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 超速报警
    /// </summary>
    class SPEEDING : CreateCommandAbstract
    {
        private string ManuId { get; set; }

        public SPEEDING(string manuId)
        {
            ManuId = manuId;
        }

        public override CmdResultData Create(ParamData parameters)
        {
            // Fewer than two items makes param[1] throw IndexOutOfRangeException, and items after
            // the second are dropped.
            var param = parameters.Param.Data.Split(',');
            var resultData = new CmdResultData();
            resultData.Data = Encoding.ASCII.GetBytes(string.Format("*{0},{1},S60,{2},(speed,{3},{4})#", ManuId, parameters.Macid, Assembles.GetTime, param[0], param[1]));
            resultData.CanReply = ReplyEnum.YES;
            resultData.RespondCode = Encoding.ASCII.GetBytes("S60");
            return resultData;
        }
    }
}
