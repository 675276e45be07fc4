/*
 * Registers the three FBT command builders under their CommandTypeEnum values for the XY_090_FBT
 * device type. Each builder's Create produces the frame for its command.
 */
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.FBT.Cmd;

namespace Raldatro.EquipmentCommand.FBT
{
    /// <summary>
    /// 飞博通 无线粉尘设备 响控制集
    /// </summary>
    class Command_090 : CommandAbstract
    {
        public override MacTypeEnum MacType => MacTypeEnum.XY_090_FBT;

        public Command_090()
        {
            Add(new OPRERAER_SET(), CommandTypeEnum.OPRERAER_SET);
            Add(new OPRERAER_EA(), CommandTypeEnum.OPRERAER_EA);
            Add(new OPRERAER_EC(), CommandTypeEnum.OPRERAER_EC);
        }
    }
}
