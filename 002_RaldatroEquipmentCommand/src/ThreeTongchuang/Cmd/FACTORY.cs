/*
 * MT2535 devices get the SMS body "factory,1". All other models get a bare FACTORY frame,
 * "[3G*macid*0007*FACTORY]", with no reply flag.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class FACTORY : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string macName = parameters.GetExtend("MacName");
            if (macName == "MT2535")
            {
                return new CmdResultData
                {
                    Data = Assembles.Assemble(parameters.Macid, "SMS", "factory,1")
                };
            }
            return new CmdResultData
            {
                Data = Assembles.Assemble(parameters.Macid, "FACTORY")
            };
        }
    }
}
