/*
 * Declares an empty public class in the QB namespace; it has no members.
 */
using Raldatro.EquipmentCommand.Text;

namespace Raldatro.EquipmentCommand.QB
{
    public class Assembles
    {
    }
}
