using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.XYHH.Cmd
{
    /// <summary>
    /// 查询参数/版本
    /// </summary>
    class PARAM:GETVERSION
    {
    }
}
