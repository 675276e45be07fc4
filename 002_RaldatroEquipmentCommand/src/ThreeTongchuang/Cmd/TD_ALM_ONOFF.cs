/*
 * Sends Param.Data unchanged under keyword TAPE whatever the device's MacName. No value check is
 * made, so null passes through too.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class TD_ALM_ONOFF : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string macname = parameters.GetExtend("MacName");

            string data = parameters.Param.Data;


               return new CmdResultData()
                {
                    Data = Assembles.Assemble(parameters.Macid, "TAPE",data)
                };

        }
    }
}
