/*
 * Builds the SOS alarm command. Exact "OFF" sends "SOSALM,OFF#", and any other value becomes
 * "SOSALM,ON,<data>#", always with response code 21 and a reply expected.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// 求救报警指令
    /// </summary>
    class SOSALM : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string para = "";
            var items = parameters.Param.Data;
            // The check is case-sensitive, so "off" is sent as an ON setting.
            if (items == "OFF")
            {
                para = $"SOSALM,OFF#";
            }
            else
            {
                para = $"SOSALM,ON,{items}#";
            }
            return new CmdResultData
            {
                Data = Assembles.Assemble(para),
                RespondCode = new byte[]{21},
                CanReply = ReplyEnum.YES
            };
        }
    }
}
