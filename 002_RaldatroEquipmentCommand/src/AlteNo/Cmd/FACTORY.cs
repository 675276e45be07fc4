/*
 * Builds a reset frame whose tag depends on the MacName extension: GT56 gets FMT and any other
 * name gets S25. Both frames carry only the device id and local HHmmss time and expect no reply.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    class FACTORY : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {
            var MacName = parameters.GetExtend("MacName");
            switch (MacName)
            {
                case "GT56":
                    var resultData = new CmdResultData();
                    resultData.Data = Encoding.ASCII.GetBytes($"*HQ,{parameters.Macid},FMT,{DateTime.Now.ToString("HHmmss")}#");
                    resultData.CanReply = ReplyEnum.NO;
                    return resultData;
                // A null or unlisted MacName also falls through to the S25 frame.
                default:
                    return new CmdResultData()
                    {
                        Data = Encoding.ASCII.GetBytes($"*HQ,{parameters.Macid},S25,{DateTime.Now.ToString("HHmmss")}#"),
                        CanReply = ReplyEnum.NO
                    };
            }

          
        }
    }
}
