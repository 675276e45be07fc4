/*
 * Sends Param.Data as a CALL frame. For MT2535 devices, found through the MacName extension, it
 * sends "call," plus the data inside an SMS frame instead.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class CALL : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var param = parameters.Param;
            string macName = parameters.GetExtend("MacName");
            if (macName == "MT2535")
            {
                return new CmdResultData
                {
                    Data = Assembles.Assemble(parameters.Macid, "SMS", "call," + param.Data)
                };
            }
            // Any other model, including one with no MacName, takes this plain CALL path.
            return new CmdResultData
            {
                Data = Assembles.Assemble(parameters.Macid, "CALL", param.Data)
            };
        }
    }
}
