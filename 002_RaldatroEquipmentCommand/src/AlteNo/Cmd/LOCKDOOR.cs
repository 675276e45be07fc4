using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// Lock sends S11 with 0; OPENDOOR sends the same command with 1.
    /// </summary>
    internal class LOCKDOOR : CreateCommandAbstract
    {
        private string ManuId { get; set; }

        public LOCKDOOR(string manuId)
        {
            ManuId = manuId;
        }

        public override CmdResultData Create(ParamData parameters)
        {

            // CanReply is left at its default.
            return new CmdResultData
            {
                Data =Encoding.ASCII.GetBytes($"*{ManuId},{parameters.Macid},S11,{Assembles.GetTime},0#"),//字符串转化为数组
            };
        }
    }
}
