/*
 * Reuses the Command_019 table under XY_086_HLXT. ManuId returns "HQ", which the base constructor
 * passes to each ManuId-taking builder in place of "TH".
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.AlteNo
{
    /// <summary>
    /// H502型号
    /// </summary>
    class Command_086 : Command_019
    {

        public override MacTypeEnum MacType
        {

            get
            {
                return MacTypeEnum.XY_086_HLXT;
            }

        }
        protected override string ManuId
        {
            get { return "HQ"; }
        }
    }
}
