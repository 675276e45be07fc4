/*
 * Builds a command frame for the device in parameters.Macid, picking the message ID and payload by
 * the MacName extension value.
 */
using Raldatro.EquipmentCommand.Data;


namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 关闭震动报警信息
    /// </summary>
    class CLOSALARM : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string macName = parameters.GetExtend("MacName");

            // Only these six exact model names take this short form, a single 0x83 byte under
            // 0x8105 with no reply expected; any other value, null included, falls through to the
            // block below.
            if (macName == "BD01" || macName == "BD02" || macName == "BD02_BMS" || macName == "BM06-BMS" || macName == "FD" || macName == "CF_BMS")
            {
                CmdResultData _result = new CmdResultData();
                _result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x05 }, 
                    new byte[] { 0X83 });
                _result.CanReply = ReplyEnum.NO;
                return _result;
            }

            {
                //OxOOFFFFFF 关闭震动信息、关闭急加速、急减速信息。
                CmdResultData _result = new CmdResultData();
                // The first two bytes are zero. The remaining four form the
                // 0x00FFFFFF mask in the comment above.
                _result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x82, 0x03 },
                    new byte[] { 0x00, 0x00, 0x00, 0xFF, 0xFF, 0xFF });

                // CanReply is left at its CmdResultData default here, unlike the branch above.
                return _result;
            }
        }
    }
}
