/*
 * Inherits everything from OPENRELAY and adds no members of its own.
 */
namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class EQUIPMENTON : OPENRELAY
    {
    }
}
