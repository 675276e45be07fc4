/*
 * Builds an AP50 long-standby string from two comma-separated values: the first is left-padded to
 * two digits after X:, and the second is placed as given after G:.
 */
using System;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    ///<summary>
    /// 长待机模式
    /// 数据包汇总
    //0付费 下一次位置信息的时间点 ON 0010  X：01 G：1
    /// </summary>
    class LONGSTANDBYMODE : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            // Input 1,0 yields AP50M:0,1,ON:0010,X:01,G:0.
            string[] datas = parameters.Param.Data.Split(',');
            return new Data.CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, String.Format("AP50M:0,1,ON:0010,X:{0},G:{1}", datas[0].PadLeft(2, '0'), datas[1])),
            };
        }
    }
}
