/*
 * Inherits everything from CONTINUITYWORKA, so it builds the same command bytes.
 */
namespace Raldatro.EquipmentCommand.BSJ.Cmd
{
    class CONTINUITYWORK : CONTINUITYWORKA
    {

    }
}
