/*
 * Reuses the Command_019 table under XY_079_BHX. ManuId returns "HQ", so the base constructor
 * hands "HQ" to each builder it creates with ManuId.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.AlteNo
{
    /// <summary>
    /// 博华兴指令
    /// </summary>
    class Command_079 : Command_019
    {

        public override MacTypeEnum MacType
        {

            get
            {
                return MacTypeEnum.XY_079_BHX;
            }

        }


        protected override string ManuId
        {
            get { return "HQ"; }
        }


    }
}
