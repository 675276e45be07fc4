using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// Reset; the model decides between the bare CQ, RST, REBOOT or the text 777.
    /// </summary>
    internal class RESET : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string MacName = parameters.GetExtend("MacName");
            // 100DS and every unlisted model send the same CQ bytes with CanReply left at its
            // default.
            if (MacName == "100DS")
            {
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes("CQ")
                };
            }
            else if (MacName=="GT56")
            {
                string str = $"*HQ,{parameters.Macid},RST,{Assembles.GetTime}#";
                
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes(str),//字符串转化为数组
                    CanReply = Data.ReplyEnum.NO
                };
            }
            else if (MacName=="TQ")
            {
                // TQ uses REBOOT rather than RST.
                string str = $"*HQ,{parameters.Macid},REBOOT,{Assembles.GetTime}#";
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes(str),//字符串转化为数组
                    CanReply = Data.ReplyEnum.NO
                };
            }
            else if (MacName== "HL-K18")
            {
                // HL-K18 takes the bare digits 777 with no header or device id.
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes("777"),//字符串转化为数组
                    CanReply = Data.ReplyEnum.NO
                };
            }

            else
            {
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes("CQ")//字符串转化为数组
                   
                };


            }
        }
    }
}
