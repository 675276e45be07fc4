/*
 * Sends AR12 with the fixed body 3 and ignores the parameter. ROLMode uses the same code with body
 * 2.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.BrisaRen.SelneTor.TK202
{
    class ERTMode : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            //开启：ARATK(设备号)AR12,开启+AR13,间隔汇报时间+AR60
            //关闭：ARATK(设备号)AR12,关闭+AR13,间隔汇报时间+AR61
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "AR12","3")
            };
        }
    }
}
