using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;
namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    /// <summary>
    /// 设置公称容量<para></para>
    /// (ID +AZ01+ [数据包] )<para></para>
    /// 包含指令： SETCUSTODY<para></para>
    /// </summary>
    class CERTIGIER : SETCUSTODY
    {
    }
}
