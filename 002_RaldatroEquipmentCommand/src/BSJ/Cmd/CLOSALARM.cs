/*
 * Declares a class with no members, no base class and no Create method.
 */
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;

namespace Raldatro.EquipmentCommand.BSJ.Cmd
{
    class CLOSALARM
    {
    }
}
