/*
 * Produces auto=value with Param.Data as the value, for every MacName. The text has no device id
 * and no # terminator.
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    class VOCNEW : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {
            var MacName = parameters.GetExtend("MacName");
            switch (MacName)
            {

                // AK6 yields the same bytes as the default branch. The only difference is that AK6
                // sets CanReply to NO, while other names keep the CmdResultData default.
                case "AK6":
                    var resultData = new CmdResultData();
                    resultData.Data = Encoding.ASCII.GetBytes(string.Format("auto={0}", parameters.Param.Data));
                    resultData.CanReply = ReplyEnum.NO;
                    return resultData;
                default:
                    return new CmdResultData() { Data = Encoding.ASCII.GetBytes(string.Format("auto={0}", parameters.Param.Data)) };
            }
        }
    }
}
