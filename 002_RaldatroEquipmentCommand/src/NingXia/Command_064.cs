/*
 * Registers six builders under their command types, for the CarC02 device type. Through the Guard
 * using directive, RESET, PARAM and SETPARAM here are the bracketed text builders, not the binary
 * Cmd ones.
 */
using Raldatro.EquipmentCommand.NingXia.Guard;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.NingXia
{
    class Command_064 : CommandAbstract
    {
        public override MacTypeEnum MacType
        {
            get { return MacTypeEnum.CarC02; }
        }
        public Command_064()
        {

            Add(new RESET(), CommandTypeEnum.RESET);
            Add(new PARAM(), CommandTypeEnum.PARAM);
            Add(new SETPARAM(), CommandTypeEnum.SETPARAM);
            Add(new STARTSATELLITE(), CommandTypeEnum.STARTSATELLITE);
            Add(new SAFEON(), CommandTypeEnum.SAFEON);
            Add(new SAFEOFF(), CommandTypeEnum.SAFEOFF);
        }
    }
}
