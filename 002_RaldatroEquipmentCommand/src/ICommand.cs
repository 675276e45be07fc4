using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand
{
    /// <summary>
    /// Implementations state the device model they serve and build commands without throwing on
    /// failure.
    /// </summary>
    internal interface ICommand
    {
        /// <summary>
        /// 使用机种
        /// </summary>
        MacTypeEnum MacType { get; }
        /// <summary>
        /// 创建指令，成功返回true
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        bool TryCreateCommand(ParamData parameters, out ResultData result);
    }
}
