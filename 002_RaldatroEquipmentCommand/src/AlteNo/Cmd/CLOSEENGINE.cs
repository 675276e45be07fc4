/*
 * Builds an S10 frame from the constructor's ManuId, the device id and Assembles.GetTime, ending
 * in a fixed 0 field. Param is not read, and reply settings keep their defaults.
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 断油电
    /// </summary>
    class CLOSEENGINE : CreateCommandAbstract
    {
        private string ManuId { get; set; }

        public CLOSEENGINE(string manuId)
        {
            ManuId = manuId;
        }

        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Encoding.ASCII.GetBytes($"*{ManuId},{parameters.Macid},S10,{Assembles.GetTime},0#")
            };
        }
    }
}
