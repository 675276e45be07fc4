/*
 * Sends code "030003" with four coordinates taken from the parameters. Each is written as whole
 * degrees followed by the minutes times 10000.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.FreeRoad.Cmd
{
    class REGIONAL : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var m = parameters.Param;
            var data = m.GetParams();

            List<string> list = new List<string>();
            // The order sent is parameter 3, then 2, then 0, then 1. The entries flagged true get
            // a two-digit degree field and the false ones get four digits.
            list.Add(CoordinateToDegree(double.Parse(data[3]), true));
            list.Add(CoordinateToDegree(double.Parse(data[2]), false));
            list.Add(CoordinateToDegree(double.Parse(data[0]), true));
            list.Add(CoordinateToDegree(double.Parse(data[1]), false));

            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "030003", string.Join("", list)),
            };

        }

        private string CoordinateToDegree(double latLng, bool IsLat)
        {
            double dbValue = latLng;
            int degree = (int)Math.Floor(dbValue);
            // For 31.5 flagged true: degree is 31 and min is 0.5*60*10000 = 300000, giving
            // "31300000". For 121.25 flagged false, the result is "0121150000".
            int min = (int)((dbValue - degree) * 60 * 10000);
            string strValue = (IsLat ? "{0:d2}" : "{0:d4}") + "{1:d6}";
            return string.Format(strValue, degree, min);
        }
    }
}
