/*
 * Builds a WKMD frame like LOCATIONMODENEW's, but puts the local HHmmss time between the device id
 * and Param.Data. No reply is expected.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    class TRACKSS : CreateCommandAbstract
    {
        /// <summary>
        /// 轨迹上报时间间隔设置
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Encoding.ASCII.GetBytes(string.Format("*HQ,{0},WKMD,{1},{2}#", parameters.Macid, DateTime.Now.ToString("HHmmss"), parameters.Param.Data)),
                CanReply = ReplyEnum.NO
            };
        }
    }
}
