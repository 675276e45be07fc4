/*
 * Sends Param.Data as a CENTER frame. For MT2535 devices it sends "SOS,a" plus the data inside an
 * SMS frame instead.
 */
using Raldatro.EquipmentCommand.Data;
using System;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class CENTER : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // A null Param throws ArgumentNullException before the model lookup runs.
            if (parameters.Param == null) throw new ArgumentNullException("parameters.Data 应为 StringData");
            StringData param = parameters.Param;

            string macName = parameters.GetExtend("MacName");
            if (macName == "MT2535")
            {
                return new CmdResultData
                {
                    Data = Assembles.Assemble(parameters.Macid, "SMS", "SOS,a" + param.Data)
                };
            }
            return new CmdResultData
            {
                Data = Assembles.Assemble(parameters.Macid, "CENTER", param.Data)
            };
        }
    }
}
