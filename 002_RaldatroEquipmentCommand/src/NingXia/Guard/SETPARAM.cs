/*
 * Builds the text command "[<local time>,S6,<param>]" with the time as yyyy-MM-dd HH:mm:ss, and
 * expects response bytes 0x54, 0x36.
 */
using System;
using System.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.NingXia.Guard
{
    class SETPARAM :CreateCommandAbstract
    {
        public override Data.CmdResultData Create(ParamData parameters)
        {
            CmdResultData cmdResult = new CmdResultData();
            cmdResult.Data = Encoding.ASCII.GetBytes(string.Format("[{0},S6,{1}]", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),parameters.Param.Data));
            cmdResult.RespondCode = new byte[] { 0x54, 0x36 };
            return cmdResult;
        }
    }
}
