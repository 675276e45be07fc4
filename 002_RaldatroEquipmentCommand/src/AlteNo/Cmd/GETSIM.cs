using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// Returns null for every input, so callers must handle a null result.
    /// </summary>
    internal class GETSIM : CreateCommandAbstract
    {
        private string ManuId { get; set; }

        public GETSIM(string manuId)
        {
            ManuId = manuId;
        }

        public override CmdResultData Create(ParamData parameters)
        {
            return null;
        }
    }
}
