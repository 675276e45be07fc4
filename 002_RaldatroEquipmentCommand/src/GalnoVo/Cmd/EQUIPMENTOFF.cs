/*
 * Inherits everything from CLOSERELAY and adds no members of its own.
 */
namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class EQUIPMENTOFF : CLOSERELAY
    {
    }
}
