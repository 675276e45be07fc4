/*
 * Sets a whitelist of up to ten numbers from comma-separated Param.Data. Five or fewer go in one
 * WHITELIST1 command, while six to ten are split into WHITELIST1 and WHITELIST2 commands whose
 * bytes form one payload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class WHITELIST : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            if (parameters.Param == null)
                throw new ArgumentNullException("parameters.Data 应为 StringData");
            var data = parameters.Param.Data;
            // Null or empty data sends WHITELIST1 with no argument.
            if (string.IsNullOrEmpty(data))
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(parameters.Macid, "WHITELIST1")
                };

            // Split keeps empty entries and spaces, so "1,,2" counts as three entries, and joining
            // with ',' gives back the same text.
            List<string> numbers = data.Split(new char[] { ',' }).ToList();

            // More than ten entries throws here, before any bytes are built.
            if (numbers.Count > 10)
                throw new ArgumentNullException(" 白名单最多十个！");
            if (numbers.Count > 0 && numbers.Count <= 5)
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(parameters.Macid, "WHITELIST1", string.Join(",", numbers))
                };
            else//两条指令
            {
                // Example: seven entries send the first five in WHITELIST1 and the last two in
                // WHITELIST2, with the two byte arrays concatenated in that order.
                List<byte> alldata = new List<byte>();
                alldata.AddRange(Assembles.Assemble(parameters.Macid, "WHITELIST1", string.Join(",", numbers.Take(5))));
                alldata.AddRange(Assembles.Assemble(parameters.Macid, "WHITELIST2", string.Join(",", numbers.Skip(5).Take(5))));

                return new CmdResultData()
                {
                    Data = alldata.ToArray()
                };
            }
        }
    }
}
