/*
 * Builds the ASCII command frame that sets a device's address, picking the frame layout by the
 * MacName extension, and never expects a reply.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 设置IP
    /// </summary>
    class CHANGEIP : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {
            var MacName = parameters.GetExtend("MacName");
            // A missing or unlisted model name falls to the default S23 frame.
            switch (MacName)
            {
                case "DD01":
                    var param = parameters.Param.GetParams();
                    var strTime = DateTime.Now.ToString("HHmmss");
                    var text = $"*HQ,{parameters.Macid},IP,1,00000000,{int.Parse(param[1]).ToString("X2")},{param[0]},{strTime}#";
                    return new CmdResultData() { Data = Encoding.ASCII.GetBytes(text), CanReply = ReplyEnum.NO };
                case "YF-K8":
                    var k8Params = parameters.Param.GetParams();
                    return new CmdResultData() { Data = Encoding.ASCII.GetBytes($"IP#{k8Params[0]}#{k8Params[1]}#"), CanReply = ReplyEnum.NO };
                default:
                    return new CmdResultData()
                    {
                        Data = Encoding.ASCII.GetBytes($"*HQ,{parameters.Macid},S23,{DateTime.Now.ToString("HHmmss")},{parameters.Param.Data.Replace('.', ',')}#"),
                        CanReply = ReplyEnum.NO
                    };
            }
        }
    }
}
