using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    internal class POSQUERY : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            //*HQ,353597797038711,DW,60001,1#
            string str = $"*HQ,{parameters.Macid},DW,{Assembles.GetTime},1#";
            // The trailing 1 is fixed, giving *HQ,id,DW,time,1#; no reply is expected.
            return new CmdResultData
            {
                Data = System.Text.Encoding.ASCII.GetBytes(str),//字符串转化为数组
                CanReply = Data.ReplyEnum.NO
            };
        }
    }
}
