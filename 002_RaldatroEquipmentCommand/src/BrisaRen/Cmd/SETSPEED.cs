/*
 * Builds an ASCII frame "(idAP12H{first}L{second})" directly from exactly two parameters; for
 * example, "80" and "20" give "...AP12H80L20)".
 */
using System;
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    class SETSPEED : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var data = parameters.Param;

            string[] values = data.GetParams();
            // Any count other than two stops here with this exception.
            if (values.Length != 2) throw new ArgumentNullException("parameters.Data Length 应为 2！");

            CmdResultData result = new CmdResultData();
            result.Data = Encoding.ASCII.GetBytes($"({parameters.Macid}AP12H{values[0]}L{values[1]})");

            return result;
        }
    }
}
