/*
 * Registers model Z803 with only the PASSTHROUGH and SendDataToDevice builders that
 * CommandAbstract adds.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand._803
{
    /// <summary>
    /// 803新安亚A9.800.803.808
    /// </summary>
    internal class Command_001 : CommandAbstract
    {
        public override MacTypeEnum MacType
        {
            get { return MacTypeEnum.Z803; }
        }
    }
}
