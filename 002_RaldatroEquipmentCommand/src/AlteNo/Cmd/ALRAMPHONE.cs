/*
 * Builds an S2 frame with the device id and local HHmmss time, and carries Param.Data as the
 * on/off value, 1 or 0 per the doc comment. The result is marked as expecting no reply.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 断电报警开启或关闭
    /// </summary>
    class ALRAMPHONE : CreateCommandAbstract
    {
        /// <summary>
        /// 断电报警开启或关闭
        /// <para>参数：</para>
        /// <para>1 开启，0 关闭</para> 
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            // Unlike the S2 branch in CENTER, no RespondCode is set here. ASCII encoding turns any
            // non-ASCII character in Param.Data into '?'.
            return new CmdResultData()
            {
                Data = Encoding.ASCII.GetBytes($"*HQ,{parameters.Macid},S2,{DateTime.Now.ToString("HHmmss")},{parameters.Param.Data}#"),
                CanReply = ReplyEnum.NO
            };
        }
    }
}
