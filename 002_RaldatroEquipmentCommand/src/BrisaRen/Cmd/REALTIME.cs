/*
 * Appends the caller's parameter string to the fixed prefix AP50M:1,1,G: and passes the whole text
 * to Assemble as one command argument; for input 0 it is AP50M:1,1,G:0.
 */
using System;
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;
namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    ///<summary>
    /// 实时位置汇报<para></para>
    //1： 每间隔一段时间上报一次,间隔时间自定义 20~900   <para></para>
    //G：视频类型 0：直播 1 仅预留，未实现<para></para>
    /// </summary>
    class REALTIME : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, String.Format("AP50M:1,1,G:{0}", parameters.Param.Data))
            };
        }
    }
}
