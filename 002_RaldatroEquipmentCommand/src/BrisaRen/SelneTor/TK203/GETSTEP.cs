/*
 * Builds the AR31 step query with body 1. It expects a reply matched by response bytes FF 32, and
 * attaches IsRepeat and Cache entries with Cache set to 30.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.BrisaRen.SelneTor.TK203
{
    class GETSTEP : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var res = new Dictionary<string, string>();
            res.Add("IsRepeat", "123");
            res.Add("Cache", "30");

            CmdResultData cmd = new CmdResultData();
            cmd.Data = Assembles.Assemble(parameters.Macid, "AR31", "1");
            cmd.RespondCode = new byte[] { 0xFF, 0x32 }; 
            cmd.CanReply = ReplyEnum.YES;
            cmd.ExtData = res;

            return cmd;
        }
    }
}
