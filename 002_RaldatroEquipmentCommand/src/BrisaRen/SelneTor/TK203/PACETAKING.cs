/*
 * Builds an AR30 command from a date and two times. Every comma field must be non-empty, or
 * ArgumentException is thrown.
 */
using Raldatro.EquipmentCommand.Data;
using System;

namespace Raldatro.EquipmentCommand.BrisaRen.SelneTor.TK203
{
    class PACETAKING : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var arr = parameters.Param.Data.Split(',');
            foreach (var item in arr)
            {
                if (string.IsNullOrEmpty(item))
                    throw new ArgumentException("parameters.Param.Data");
            }
            // Slashes are removed and six characters from index 2 are kept, so yyyy/MM/dd yields
            // yyMMdd. Times lose their colons and are padded to four, so 8:00 becomes 0800.
            var date = arr[0].Replace("/", "").Substring(2, 6);
            var time1 = arr[1].Replace(":", "").PadLeft(4, '0');
            var time2 = arr[2].Replace(":", "").PadLeft(4, '0');

            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, $"AR30{date}{time1}{time2}")
            };
        }
    }
}
