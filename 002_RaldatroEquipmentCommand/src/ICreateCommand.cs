using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand
{
    /// <summary>
    /// Unlike ICommand, this returns the result directly and has no success flag.
    /// </summary>
    internal interface ICreateCommand
    {
        /// <summary>
        /// 创建指令
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        ResultData CreateCommand(ParamData parameters);
    }
}
