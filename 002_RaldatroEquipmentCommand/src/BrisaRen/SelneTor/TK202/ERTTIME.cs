/*
 * Sends the parameter as the AR13 report interval, left-padded with zeros to four characters, so
 * 60 becomes 0060. Longer values pass through untruncated.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.BrisaRen.SelneTor.TK202
{
    class ERTTIME : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            //开启：ARATK(设备号)AR12,开启+AR13,间隔汇报时间4位+AR60
            //关闭：ARATK(设备号)AR12,关闭+AR13,间隔汇报时间4位+AR61
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "AR13",parameters.Param.Data.PadLeft(4,'0'))
            };
        }
    }
}
