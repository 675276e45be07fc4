/*
 * Builds the text command "[<local time>,S8]" with the time as yyyy-MM-dd HH:mm:ss, and expects
 * response bytes 0x54, 0x38.
 */
using System;
using System.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.NingXia.Guard
{
    class SAFEON : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            CmdResultData cmdResult = new CmdResultData();
            cmdResult.Data = Encoding.ASCII.GetBytes(string.Format("[{0},S8]", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
            cmdResult.RespondCode = new byte[] { 0x54, 0x38 };
            return cmdResult;
        }
    }
}
