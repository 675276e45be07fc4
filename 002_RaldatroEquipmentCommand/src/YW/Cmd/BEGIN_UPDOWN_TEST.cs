using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.YW.Cmd
{
    /// <summary>
    /// 开始GPRS数据流量测试
    /// </summary>
    class BEGIN_UPDOWN_TEST : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Only the exact "CL10" is lowered; other MacName values pass through as given.
            var Model = parameters.GetExtend("MacName");
            //YW宇卫CL12
            if (Model == "CL10") Model = "cl10";
            // Param.Data is inserted raw as the second field; no reply is expected.
            string str = "AT+GTDRS=" + Model + "," + parameters.Param.Data + ",4,60,5,1,,,FFFF$";
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(str),
                CanReply = ReplyEnum.NO
            };
        }
    }

}
