/*
 * Sends SMS "lbs,0" only when Param.Data is exactly "0"; any other value, including empty or "2",
 * sends "lbs,1". CanReply is left unset.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class LBSSWICTH : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var data = parameters.Param.Data;
            if (data == "0")
            {
                return new CmdResultData
                {
                    Data = Assembles.Assemble(parameters.Macid, "SMS", "lbs,0")
                };
            }
            return new CmdResultData
            {
                Data = Assembles.Assemble(parameters.Macid, "SMS", "lbs,1")
            };
        }
    }
}
