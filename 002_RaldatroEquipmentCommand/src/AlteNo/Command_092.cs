/*
 * Reuses the Command_019 table under XY_092_YYZX. With ManuId returning "HQ", the base constructor
 * builds its ManuId-taking builders with "HQ" rather than "TH".
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.AlteNo
{
    /// <summary>
    /// 优越智芯指令
    /// </summary>
    class Command_092 : Command_019
    {

        public override MacTypeEnum MacType
        {

            get
            {
                return MacTypeEnum.XY_092_YYZX;
            }

        }
        protected override string ManuId
        {
            get { return "HQ"; }
        }
    }
}
