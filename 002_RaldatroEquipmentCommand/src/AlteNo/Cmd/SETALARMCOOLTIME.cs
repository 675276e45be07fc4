using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 设置服刑人员报警冷却时间
    /// </summary>
    internal class SETALARMCOOLTIME : CreateCommandAbstract
    {
        private string ManuId { get; set; }

        public SETALARMCOOLTIME(string manuId)
        {
            ManuId = manuId;
        }

        public override CmdResultData Create(ParamData parameters)
        {
            // GetParams must yield at least two entries, or strParams[1] throws.
            string[] strParams = parameters.Param.GetParams();

            return new CmdResultData
            {
                Data =Encoding.ASCII.GetBytes(($"*{ManuId},{parameters.Macid},S71,{Assembles.GetDate},26,{strParams[0]},{strParams[1]}#")),
            };
        }
    }
}
