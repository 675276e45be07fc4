/*
 * Sends SMS "shutdown,0" only when Param.Data is exactly "0". Every other value sends
 * "shutdown,1", and CanReply is left unset.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class ONOFF : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var data = parameters.Param.Data;
            if (data == "0")
            {
                return new CmdResultData
                {
                    Data = Assembles.Assemble(parameters.Macid, "SMS", "shutdown,0")
                };
            }
            return new CmdResultData
            {
                Data = Assembles.Assemble(parameters.Macid, "SMS", "shutdown,1")
            };
        }
    }
}
