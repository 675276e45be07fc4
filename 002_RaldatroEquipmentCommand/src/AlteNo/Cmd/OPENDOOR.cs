using Raldatro.EquipmentCommand.Data;
using System.Text;



namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    internal class OPENDOOR : CreateCommandAbstract
    {
        private string ManuId { get; set; }

        public OPENDOOR(string manuId)
        {
            ManuId = manuId;
        }

        public override CmdResultData Create(ParamData parameters)
        {

            //*ZH,2626350126,S11,120243,1# 开锁 
            return new CmdResultData
            {
                Data =Encoding.ASCII.GetBytes($"*{ManuId},{parameters.Macid},S11,{Assembles.GetTime},1#"),
            };
        }
    }
}
