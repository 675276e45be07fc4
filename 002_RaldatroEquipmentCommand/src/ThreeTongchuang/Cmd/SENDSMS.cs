/*
 * Sends Param.Data unchanged as the argument of keyword MESSAGE. A null Param throws
 * NullReferenceException before Assemble runs.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class SENDSMS : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "MESSAGE", parameters.Param.Data)
            };
        }
    }
}
