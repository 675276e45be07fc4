/*
 * Returns a fixed "STATUS#" query for every model, with response code 21 but no CanReply value
 * set.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class STATUSQU : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            
            return new CmdResultData
            {
                Data = Assembles.Assemble("STATUS#"),
                RespondCode = new byte[]{21}
            }; 
        }
    }
}
