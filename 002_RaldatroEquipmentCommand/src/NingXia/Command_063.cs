/*
 * Registers eleven binary-packet builders from the Cmd namespace under their command types, for
 * the CarNX device type. CHANGEIP is registered under MESSAGETOUC.
 */
using Raldatro.EquipmentCommand.NingXia.Cmd;

namespace Raldatro.EquipmentCommand.NingXia
{
    class Command_063 : CommandAbstract
    {
        public override MacTypeEnum MacType
        {
            get { return MacTypeEnum.CarNX; }
        }
        public Command_063()
        {
            Add(new CHANGEIP(), CommandTypeEnum.MESSAGETOUC);
            Add(new PARAM(), CommandTypeEnum.PARAM);
            Add(new CENTER(), CommandTypeEnum.CENTER);
            Add(new CENTERNUMQUERY(), CommandTypeEnum.CENTERNUMQUERY);
            Add(new INTERVALQUERY(), CommandTypeEnum.INTERVALQUERY);
            Add(new MACINFOQUERY(), CommandTypeEnum.MACINFOQUERY);
            Add(new MILANDOILQUERY(), CommandTypeEnum.MILANDOILQUERY);
            Add(new REMOTEUPGRADE(), CommandTypeEnum.REMOTEUPGRADE);
            Add(new RESET(), CommandTypeEnum.RESET);
            Add(new SETPARAM(), CommandTypeEnum.SETPARAM);
            Add(new TIMER(), CommandTypeEnum.TIMER);
        }
    }
}
