/*
 * Builds an S60 frame from the constructor's ManuId, the device id, Assembles.GetTime and the
 * fixed payload (wake). The result awaits a reply matched on S60.
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 唤醒报警
    /// </summary>
    class WAKEUP : CreateCommandAbstract
    {
        private string ManuId { get; set; }

        public WAKEUP(string manuId)
        {
            ManuId = manuId;
        }

        public override CmdResultData Create(ParamData parameters)
        {
            var result = new CmdResultData();
            result.Data = Encoding.ASCII.GetBytes(string.Format("*{0},{1},S60,{2},(wake)#", ManuId, parameters.Macid, Assembles.GetTime, parameters.Param.Data));
            result.CanReply = ReplyEnum.YES;
            result.RespondCode = Encoding.ASCII.GetBytes("S60");
            return result;
        }
    }
}
