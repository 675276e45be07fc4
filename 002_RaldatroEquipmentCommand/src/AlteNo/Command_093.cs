/*
 * Reuses the Command_019 table under XY_093_DD01 with no ManuId override, so builders receive the
 * base default "TH".
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.AlteNo
{
    /// <summary>
    /// DD01型号指令
    /// </summary>
    class Command_093 : Command_019
    {

        public override MacTypeEnum MacType
        {

            get
            {
                return MacTypeEnum.XY_093_DD01;
            }

        }

    }
}
