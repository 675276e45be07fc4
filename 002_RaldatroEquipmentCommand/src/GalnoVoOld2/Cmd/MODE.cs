/*
 * Builds a "WORKMD," command from the raw data. For example, "0" gives "WORKMD,0#". It expects
 * response code 0x80 and allows a reply.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.GalnoVoOld2.Cmd
{
    class MODE : CreateCommandAbstract
    {
        public override CmdResultData Create(Raldatro.EquipmentCommand.Data.ParamData parameters)
        {
            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(string.Format("WORKMD,{0}#", parameters.Param.Data));
            result.RespondCode = new byte[] { 0x80 };
            result.CanReply = Data.ReplyEnum.YES;
            return result;
        }
    }
}
