/*
 * Sends the fixed command AZ01T111 with no payload; SAFEON_18 sends AZ01T000, so only the three
 * trailing digits differ.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    /// <summary>
    /// 解除防拆保护<para></para>
    /// ID + AZ01T111<para></para>
    /// </summary>
    class SAFEOFF_18 : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "AZ01T111")
            };
        }
    }
}
