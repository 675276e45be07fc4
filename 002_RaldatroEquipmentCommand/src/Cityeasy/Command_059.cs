namespace Raldatro.EquipmentCommand.Cityeasy
{
    /// <summary>
    /// 机型注册：仅支持基类注册的通用指令（PASSTHROUGH、SendDataToDevice）
    /// </summary>
    internal class Command_059 : CommandAbstract
    {
        public override MacTypeEnum MacType
        {
            get { return MacTypeEnum.Cityeasy; }
        }
    }
}
