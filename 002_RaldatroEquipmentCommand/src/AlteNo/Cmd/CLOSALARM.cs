/*
 * Builds an R7 frame prefixed by the constructor's ManuId, with the fixed text 000 in the
 * device-id field. parameters is not read at all, so for one ManuId every call differs only by
 * Assembles.GetTime.
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 复位告警
    /// </summary>
    class CLOSALARM :  CreateCommandAbstract
    {
        private string ManuId { get; set; }

        public CLOSALARM(string manuId)
        {
            ManuId = manuId;
        }

        public override CmdResultData Create(ParamData parameters)
        {
       

            return new CmdResultData()
            {
                Data = Encoding.ASCII.GetBytes($"*{ManuId},000,R7,{Assembles.GetTime}#")
            };
        }
    }
}
