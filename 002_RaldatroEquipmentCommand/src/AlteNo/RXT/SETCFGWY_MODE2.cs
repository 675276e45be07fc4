/*
 * Reuses SETCFGWY_MODE1 unchanged, so it builds the same E1 frame.
 */
namespace Raldatro.EquipmentCommand.AlteNo.RXT
{
    class SETCFGWY_MODE2 : SETCFGWY_MODE1
    {

    }
}
