/*
 * Reuses the whole Command_019 command table under the DaPeng device type. Its ManuId override
 * returns "TH", the same id the base default gives.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.AlteNo
{
    /// <summary>
    /// 大鹏指令
    /// </summary>
    class Command_040 : Command_019
    {

        public override MacTypeEnum MacType
        {

            get
            {
                return MacTypeEnum.DaPeng;
            }

        }

        protected override string ManuId
        {
            get { return "TH"; }
        }
    }
}
