using Raldatro.EquipmentCommand.NingXia.Cmd;

namespace Raldatro.EquipmentCommand.NingXia
{
    /// <summary>
    /// Several CommandTypeEnum values map to NingXia Cmd classes; MESSAGETOUC is served by
    /// CHANGEIP.
    /// </summary>
    class Command_063 : CommandAbstract
    {
        public override MacTypeEnum MacType
        {
            get { return MacTypeEnum.CarNX; }
        }
        public Command_063()
        {
            // CHANGEIP is registered under MESSAGETOUC, not under a command type of its own.
            Add(new CHANGEIP(), Data.CommandTypeEnum.MESSAGETOUC);
            Add(new PARAM(), Data.CommandTypeEnum.PARAM);
            Add(new CENTER(), Data.CommandTypeEnum.CENTER);
            Add(new CENTERNUMQUERY(), Data.CommandTypeEnum.CENTERNUMQUERY);
            Add(new INTERVALQUERY(), Data.CommandTypeEnum.INTERVALQUERY);
            Add(new MACINFOQUERY(), Data.CommandTypeEnum.MACINFOQUERY);
            Add(new MILANDOILQUERY(), Data.CommandTypeEnum.MILANDOILQUERY);
            Add(new REMOTEUPGRADE(), Data.CommandTypeEnum.REMOTEUPGRADE);
            Add(new RESET(), Data.CommandTypeEnum.RESET);
            Add(new SETPARAM(), Data.CommandTypeEnum.SETPARAM);
            Add(new TIMER(), Data.CommandTypeEnum.TIMER);
        }
    }
}
