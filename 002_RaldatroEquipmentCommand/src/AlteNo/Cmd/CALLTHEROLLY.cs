/*
 * Builds a DM frame from Macid and the UTC time as HHmmss, where the CMD builders here use local
 * time. It is marked CanReply NO.
 */
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    class CALLTHEROLLY : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            string id = parameters.Macid;
            return new Data.CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(string.Format("*HQ,{0},DM,{1}#", id, System.DateTime.UtcNow.ToString("HHmmss"))),
                CanReply = Data.ReplyEnum.NO
            };
        }
    }
}
