/*
 * Returns two complete frames back to back in one Data array: AR05 with the first value and AR06
 * with the second, each as four or more lowercase hex digits.
 */
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    class RUNANDSTOPUPINTERVAL : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            string[] datas = parameters.Param.GetParams();
            List<byte> lst = new List<byte>();
            // 60,30 gives 003c, then 001e.
            lst.AddRange(Assembles.Assemble(parameters.Macid, "AR05", int.Parse(datas[0]).ToString("x4")));
            lst.AddRange(Assembles.Assemble(parameters.Macid, "AR06", int.Parse(datas[1]).ToString("x4")));

            return new Data.CmdResultData()
            {
                Data = lst.ToArray()
            };
        }
    }
}
