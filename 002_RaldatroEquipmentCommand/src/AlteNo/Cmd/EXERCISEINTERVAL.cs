using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// Exercise interval; DD01 sends XT with no time field, other models send S8 with GetDate.
    /// </summary>
    internal class EXERCISEINTERVAL : CreateCommandAbstract
    {
        private string ManuId { get; set; }

        public EXERCISEINTERVAL(string manuId)
        {
            ManuId = manuId;
        }

        public override CmdResultData Create(ParamData parameters)
        {
            string str;
            string MacName = parameters.GetExtend("MacName");
            Data.StringData stringData;
            if (MacName=="DD01")
            {
                str = $"*HQ,{parameters.Macid},XT,{parameters.Param.Data}#";
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes(str),//字符串转化为数组
                    CanReply = Data.ReplyEnum.NO
                };
               
            }
            else
            {
                // Only this branch reads Param into a local; stringData.Data goes in unchanged.
                stringData = parameters.Param;

                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes($"*{ManuId},{parameters.Macid},S8,{Assembles.GetDate},{stringData.Data}#"),//字符串转化为数组
                };
            }
           
        }
    }
}
