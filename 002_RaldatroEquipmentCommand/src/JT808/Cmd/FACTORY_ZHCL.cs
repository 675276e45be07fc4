/*
 * Sends a fixed body, 01 00, under 0x07 0xD2 for the given Macid. CanReply and RespondCode are
 * left at their defaults, and no other input is read.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 恢复出厂
    /// </summary>
    class FACTORY_ZHCL : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            CmdResultData _result = new CmdResultData();
            _result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x07, 0xd2 },
                new byte[] { 0x01,0x00 });

            return _result;
        }
    }
}
