/*
 * Command_019 table under XY_085_ZGX. The "HQ" ManuId replaces the base "TH" for builders
 * constructed with ManuId.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.AlteNo
{
    class Command_085 : Command_019
    {

        public override MacTypeEnum MacType
        {
            get
            {
                return MacTypeEnum.XY_085_ZGX;
            }
        }

        protected override string ManuId
        {
            get { return "HQ"; }
        }
    }
}
