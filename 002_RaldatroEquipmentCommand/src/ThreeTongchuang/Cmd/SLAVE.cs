/*
 * Sends Param.Data as the argument of keyword SLAVE after checking that Param exists.
 */
using Raldatro.EquipmentCommand.Data;
using System;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class SLAVE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // A null Param throws ArgumentNullException here. A null Data inside a present Param
            // is still passed on.
            if (parameters.Param == null)
                throw new ArgumentNullException("parameters.Data 应为 StringData");
            var stringData = parameters.Param;

            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "SLAVE", stringData.Data)
            };
        }
    }
}
