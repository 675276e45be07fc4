/*
 * Builds the text command "[<local time>,S7]" with the time as yyyy-MM-dd HH:mm:ss. No response
 * code is set.
 */
using System;
using System.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.NingXia.Guard
{
    class RESET : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(string.Format("[{0},S7]", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")))
            };
        }

    }
}
