/*
 * Sends message 0x8105 with the single body byte 0x73 and expects a reply matched on 0x8105.
 * parameters.Param.Data is not read.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    class UNBING : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            CmdResultData cmdResultData = new CmdResultData();
            cmdResultData.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x05 }, new byte[] { 0x73 });
            cmdResultData.CanReply = ReplyEnum.YES;
            cmdResultData.RespondCode = new byte[] { 0x81, 0x05 };
            return cmdResultData;
        }
    }
}
