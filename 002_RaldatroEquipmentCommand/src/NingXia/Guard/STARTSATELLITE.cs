/*
 * Builds the text command "[<local time>,S4]" with the time as yyyy-MM-dd HH:mm:ss, and expects
 * response bytes 0x53, 0x34.
 */
using System;
using System.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.NingXia.Guard
{
    class STARTSATELLITE : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(ParamData parameters)
        {
            CmdResultData cmdResult = new CmdResultData();
            cmdResult.Data = Encoding.ASCII.GetBytes(string.Format("[{0},S4]", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
            cmdResult.RespondCode = new byte[] { 0x53, 0x34 };
            return cmdResult;
        }
    }
}
