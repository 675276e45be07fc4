/*
 * Same layout as the D1 frame but with the tag D2: device id, local HHmmss time, Param.Data as
 * given, then a fixed 1 before the closing #. Reply settings stay at their CmdResultData defaults.
 */
using System;
using System.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 单一震动报警开启或关闭
    /// </summary>
    class ACCD2 : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {

            return new CmdResultData()
            {
                Data = Encoding.ASCII.GetBytes(string.Format("*HQ,{0},D2,{1},{2},1#", parameters.Macid, DateTime.Now.ToString("HHmmss"), parameters.Param.Data)),
            };
        }
    }
}
