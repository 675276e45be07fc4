namespace Raldatro.EquipmentCommand.ZGX
{
    /// <summary>
    /// 命令集合
    /// </summary>
    internal class Assembles
    { }
}
