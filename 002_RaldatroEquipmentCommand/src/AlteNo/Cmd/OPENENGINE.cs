using Raldatro.EquipmentCommand.Data;
using System.Text;


namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    internal class OPENENGINE : CreateCommandAbstract
    {
        private string ManuId { get; set; }

        public OPENENGINE(string manuId)
        {
            ManuId = manuId;
        }

        /// <summary>
        /// Engine is S10 with a fixed 1; CanReply is left at its default.
        /// </summary>
        public override CmdResultData Create(ParamData parameters)
        {

            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes($"*{ManuId},{parameters.Macid},S10,{Assembles.GetTime},1#"),//字符串转化为数组
            };
        }
    }
}
