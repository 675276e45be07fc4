/*
 * Sends a relay-off command under 0x85 0x00 whose body depends on MacName. The body is 01 by
 * default, 80 for BD220, and the two bytes 10 00 for five listed models.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 关闭继电器
    /// </summary>
    class CLOSERELAYNEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            byte[] queryContext = new byte[] { 0x01 };

            var macName = parameters.GetExtend("MacName");

            if (macName == "BD220")
            {
                // Overwriting the single element keeps the default one-byte array length.
                queryContext[0] = 0x80;
            }
            else if (macName == "G21" || macName == "G220" || macName == "FOG220" || macName == "FD" || macName == "FD01")
            {
                // These models replace the array with a two-byte body instead of editing the
                // default one.
                queryContext = new byte[] { 0x10,0x00 };
            }

            {
                CmdResultData _result = new CmdResultData();
                _result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x85, 0x00 }, queryContext);
                return _result;
            }
        }
    }
}
