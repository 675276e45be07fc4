/*
 * Chooses the reset form by device: MT2535 gets an SMS "reset,1" text, and every other MacName
 * gets the bare RESET keyword.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class RESET : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string macname = parameters.GetExtend("MacName");

            // The comparison is exact and case-sensitive, so "mt2535" takes the RESET branch.
            if (macname == "MT2535")
            {
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(parameters.Macid, "SMS", "reset,1")
                };
            }
            else
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(parameters.Macid, "RESET")
                };
        }
    }
}
