/*
 * Builds a "TIMER,a,b#" command from one or more comma-separated values, without a response code
 * or reply flag.
 */
using Raldatro.EquipmentCommand.Data;
using System.Linq;
namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// 运动和静止上传间隔
    /// </summary>
    class RUNANDSTOPUPINTERVAL : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var para = parameters.Param.Data.Split(',');

            // With a single value the second field defaults to 20, so "10" gives "TIMER,10,20#".
            // With three or more values the extras are dropped.
            if (para.Count() == 1)
            {
                return new CmdResultData
                {
                      Data = Assembles.Assemble($"TIMER,{para[0]},{20}#")  //运动和静止发送数据间隔
                };
            }
            else
            {
                return new CmdResultData
                {
                    Data = Assembles.Assemble($"TIMER,{para[0]},{para[1]}#")
                };
            }
        }
    }
}
