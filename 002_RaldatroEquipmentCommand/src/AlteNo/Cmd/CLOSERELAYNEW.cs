/*
 * Builds an S20 frame from ManuId, the device id and Assembles.GetTime, followed by a fixed
 * sequence of numeric fields. Nothing from Param is used, so the values sent change only by
 * editing the literal.
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 断油电
    /// </summary>
    class CLOSERELAYNEW : CreateCommandAbstract
    {
        private string ManuId { get; set; }

        public CLOSERELAYNEW(string manuId)
        {
            ManuId = manuId;
        }

        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Encoding.ASCII.GetBytes($"*{ManuId},{parameters.Macid},S20,{Assembles.GetTime},1,3,10,3,5,5,3,5,3,5,3,5#")
            };
        }
    }
}
