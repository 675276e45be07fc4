using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVoOld2.Cmd
{
    /// <summary>
    /// 轨迹时间间隔设置
    /// 规格：FIX,60#
    /// 举例:FIX,10#
    /// </summary>
    class TRACK : CreateCommandAbstract
    {
        /// <summary>
        /// 创建指令
        /// </summary>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {

            //第三十八款：FIX,60#
            //指   令：FIX,i#
            //参数介绍：i 段时间间隔(秒）
            //例   子：FIX,10#
            //描   述：表示设置设备在一个轨迹时间段内各个定位点之间的时间间隔为10秒 
            //备   注：①在"省电模式","待命模式","忘电模式"下需要将工作模式设置为正常模式才能使用轨迹回看命令 

                CmdResultData result = new CmdResultData();
                // Param.Data is the interval in seconds, so "10" becomes FIX,10#. It is not
                // validated.
                result.Data = Assembles.Assemble(string.Format("FIX,{0}#", parameters.Param.Data));
                result.RespondCode = new byte[] { 0x80 };
                result.CanReply = ReplyEnum.YES;
                return result;
        }
    }
}
