/*
 * Builds AY0301 photo commands from comma-separated integers. With two values the command suffix
 * is 00; with three, the first value becomes the two-digit suffix. The remaining two values become
 * four-digit fields.
 */
using System;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    ///<summary>
    /// 拍照存储<para></para>
    ///拍照存储<para></para>
    ///（ID + AY0301 + HEX[2]+[数据包]）<para></para>
    ///数据包：2+2：BYTE[4]<para></para>
    ///  开始<para></para>
    ///  停止<para></para>
    /// </summary>
    class PICTURE : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            string[] strs = parameters.Param.Data.Split(',');
            // 5,10 gives AY030100 with 00050010, and 3,5,10 gives AY030103 with the same payload.
            // A single value throws at strs[1].
            if (strs.Length == 2)
            {
                return new Data.CmdResultData()
                {
                    Data = Assembles.Assemble(parameters.Macid, "AY030100",
                      String.Format("{0:d4}{1:d4}", int.Parse(strs[0]), int.Parse(strs[1]))
                      )
                };
            }
            return new Data.CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid,
                String.Format("AY0301{0:d2}", int.Parse(strs[0])),
                String.Format("{0:d4}{1:d4}", int.Parse(strs[1]), int.Parse(strs[2]))
                )
            };
        }
    }
}
