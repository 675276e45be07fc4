/*
 * Builds the D1 frame for the device in parameters.Macid. It stamps the frame with the local time
 * as HHmmss, so 14:05:09 gives 140509, then inserts Param.Data unchanged and ends with a fixed 1
 * before the #.
 */
using System;
using System.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 上下电报警和震动报警同时开启或关闭
    /// </summary>
    class ACCD1 : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Encoding.ASCII.GetBytes(string.Format("*HQ,{0},D1,{1},{2},1#", parameters.Macid, DateTime.Now.ToString("HHmmss"), parameters.Param.Data)),
            };
        }
    }
}
