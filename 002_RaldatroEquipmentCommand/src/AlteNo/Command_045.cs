/*
 * Reuses the Command_019 table under the XinMai device type. Because ManuId returns "HQ", each
 * builder constructed with ManuId there receives "HQ" instead of "TH".
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.AlteNo
{
    /// <summary>
    /// 新求指令
    /// </summary>
    class Command_045 : Command_019
    {

        public override MacTypeEnum MacType
        {

            get
            {
                return MacTypeEnum.XinMai;
            }

        }

        protected override string ManuId
        {
            get { return "HQ"; }
        }


    }
}
