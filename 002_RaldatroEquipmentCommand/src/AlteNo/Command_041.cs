/*
 * Reuses the Command_019 table under DaPeng2 and keeps the default "TH" id. The AddCommand
 * override, which runs from the base constructor, registers the DMKJ TIMESPAN builder instead.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.AlteNo
{
    /// <summary>
    /// 大鹏指令
    /// </summary>
    class Command_041 : Command_019
    {

        public override MacTypeEnum MacType
        {

            get
            {
                return MacTypeEnum.DaPeng2;
            }

        }


        public override void AddCommand()
        {

            this.Add(new DMKJ.TIMESPAN(), CommandTypeEnum.TIMESPAN);
        }
    }
}
