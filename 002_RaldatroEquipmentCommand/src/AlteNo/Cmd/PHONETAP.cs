using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    internal class PHONETAP : CreateCommandAbstract
    {
        private string ManuId { get; set; }

        public PHONETAP(string manuId)
        {
            ManuId = manuId;
        }

        public override CmdResultData Create(ParamData parameters)
        {
            // A null Param fails fast here; the packet puts Assembles.GetDate in the time field.
            if (parameters.Param == null) throw new ArgumentNullException("parameters.Data 应为 StringData");
            //*ZH,2625200001,R8,112126,1221# 查话
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes($"*{ManuId},{parameters.Macid},R8,{Assembles.GetDate},{parameters.Param.Data}#"),
            };
        }
    }
}
