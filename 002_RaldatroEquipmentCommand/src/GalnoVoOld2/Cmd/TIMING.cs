/*
 * Declares only an empty TIMING class that builds no command.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVoOld2.Cmd
{
    class TIMING
    {
    }
}
