/*
 * Builds the text command "[<local time>,S5,<param>]" with the time as yyyy-MM-dd HH:mm:ss, and
 * expects response bytes 0x54, 0x35.
 */
using System;
using System.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.NingXia.Guard
{
    class PARAM : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            CmdResultData cmdResult = new CmdResultData();
            cmdResult.Data = Encoding.ASCII.GetBytes(string.Format("[{0},S5,{1}]", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), parameters.Param.Data));
            cmdResult.RespondCode = new byte[] { 0x54, 0x35 };
            return cmdResult;
        }
    }
}
