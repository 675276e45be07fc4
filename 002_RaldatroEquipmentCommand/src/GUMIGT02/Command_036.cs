/*
 * Registers the GUMIGT02 text message and SIM query builders under their CommandTypeEnum values
 * for the GalnoVoGT02 device type.
 */
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.GUMIGT02.Cmd;

namespace Raldatro.EquipmentCommand.GUMIGT02
{
    /// <summary>
    /// 国迈GT02 命令集
    /// </summary>
    class Command_036 : CommandAbstract
    {
        public override MacTypeEnum MacType => MacTypeEnum.GalnoVoGT02;

        public Command_036()
        {
            Add(new MESSAGETOUC(), CommandTypeEnum.MESSAGETOUC);
            Add(new GETSIM(),      CommandTypeEnum.GETSIM);
        }
    }
}
