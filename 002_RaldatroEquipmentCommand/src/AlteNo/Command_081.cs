/*
 * Reuses the Command_019 table under XY_081_LQTQ, with ManuId returning "HQ", so that id reaches
 * each builder the base constructor creates with ManuId.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.AlteNo
{
    /// <summary>
    /// 逻趣天勤指令
    /// </summary>
    class Command_081 : Command_019
    {

        public override MacTypeEnum MacType
        {

            get
            {
                return MacTypeEnum.XY_081_LQTQ;
            }

        }

        protected override string ManuId
        {
            get { return "HQ"; }
        }

    }
}
