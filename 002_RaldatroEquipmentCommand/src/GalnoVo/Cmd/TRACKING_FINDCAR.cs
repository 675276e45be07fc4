/*
 * Sends the raw parameter as "MODE,2,<data>#" for every model, so data "9" gives "MODE,2,9#", with
 * response code 21 and a reply expected.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class TRACKING_FINDCAR : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            //A6 06 00 02 00 74 39 00 6F 87
            //9 40分钟内，如果定时发送数据间隔为10秒后，查车上传数据的间隔也为10秒；     0 默认关闭跟踪找车。      1   WIFI追踪
            return new CmdResultData
            {
                Data = Assembles.Assemble($"MODE,2,{parameters.Param.Data}#"),
                RespondCode = new byte[]{21},
                CanReply = ReplyEnum.YES
            };
        }
    }
}
