/*
 * Checks an upload interval, then builds an S81 frame in one of two shapes depending on how many
 * items GetParams returns. The device-id position always holds the fixed text 000.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 定位模式设定
    /// </summary>
    class LOCATIONMODE : CreateCommandAbstract
    {
        /// <summary>
        /// 定位模式设定
        /// <para>参数：</para>
        /// <para>上传间隔，单位：秒，范围 001~300，例如 120 秒输入 120</para>
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            // A null Param is rejected before GetParams could be called on it.
            if (parameters.Param == null) throw new ArgumentNullException("parameters.Data 应为 StringData");

            var param = parameters.Param.GetParams();

            // int.Parse throws FormatException on non-numeric text. A first item above 300, such
            // as 301, is refused with ArgumentException.
            if (int.Parse(param[0]) > 300) throw new ArgumentException("设置的分钟数不得大于300！");

            if (param.Length > 2 || int.Parse(param[0]) > 300)
                throw new ArgumentException("输入格式错误！");

            // With one item, the whole Param.Data rather than param[0] goes to GetValue, and the
            // mode field is 11.
            if (param.Length == 1)
            {
                var item1 = Command_020.GetValue(parameters.Param.Data, 3);
                return new CmdResultData()
                {
                    Data = Encoding.ASCII.GetBytes($"*HQ,000,S81,{Assembles.GetTime},11,{item1}#")
                };
            }
            else
            {
                // With two items, each goes through GetValue on its own, and the frame uses mode
                // field 07.
                var item1 = Command_020.GetValue(param[0], 3);
                var item2 = Command_020.GetValue(param[1], 3);
                 return new CmdResultData()
                {
                    Data = Encoding.ASCII.GetBytes($"*HQ,000,S81,{Assembles.GetTime},07,{item1},{item2}#")
                };
            }
        }
    }
}
