/*
 * Builds a VOX on/off frame that expects no reply.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    class VOC : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {

            var MacName = parameters.GetExtend("MacName");
            var data = parameters.Param.Data;
            var macid = parameters.Macid;
            var temp = "";
            // Only the exact string 1 switches it on. Anything else, including 01, true or null,
            // sends 0.
            if (parameters.Param.Data=="1")
            {
                temp = "1";
            }
            else
            {
                 temp = "0";
            }
            // The time field here comes from UtcNow rather than local time.
            var text = $"*HQ,{macid},VOX,{DateTime.UtcNow.ToString("HHmmss")},{temp}#";
            return new CmdResultData() { Data = Encoding.ASCII.GetBytes(text), CanReply = ReplyEnum.NO };
        }
    }

}
