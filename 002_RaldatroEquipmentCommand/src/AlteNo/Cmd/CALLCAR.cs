/*
 * Builds an S12 frame whose leading tag is the ManuId given to the constructor, not a fixed HQ.
 * The device id and Assembles.GetTime follow. Param is not read, and reply settings stay at their
 * defaults.
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 定制版寻车
    /// </summary>
    class CALLCAR : CreateCommandAbstract
    {
        private string ManuId { get; set; }

        public CALLCAR(string manuId)
        {
            ManuId = manuId;
        }

        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Encoding.ASCII.GetBytes($"*{ManuId},{parameters.Macid},S12,{Assembles.GetTime}#")
            };
        }
    }
}
