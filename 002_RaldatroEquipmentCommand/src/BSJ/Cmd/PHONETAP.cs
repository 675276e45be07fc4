/*
 * Turns the phone number in the parameter data into F-padded BCD with Assembles.StringToBCD and
 * sends it as the content of a 0x3E frame.
 */
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;

namespace Raldatro.EquipmentCommand.BSJ.Cmd
{
    class PHONETAP : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            byte[] byteResult = Assembles.StringToBCD(parameters.Param.Data);
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, 0x3E, byteResult)
            };
        }
    }
}
