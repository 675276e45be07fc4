/*
 * Formats AP50 mode settings. GetStrings keeps the first and last parameters as given and passes
 * the ones between through AlteNo.Command_020.GetValue; Create then joins the results with no
 * separator.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
  /// <summary>
  /// 设置双模模式
  /// </summary>
  class LOCATIONMODE : CreateCommandAbstract
  {
    public override CmdResultData Create(ParamData parameters)
    {
      string[] datas = parameters.Param.GetParams();
      string[] strs = GetStrings(datas);

      return new CmdResultData()
      {
        Data = Assembles.Assemble(parameters.Macid, "AP50", String.Join("", strs))
      };
    }

    public static string[] GetStrings(string[] data)
    {
      List<string> arr = new List<string>();
      arr.Add(data[0]);
      // Mode 3 passes data[1] with 2, and data[2] with 4 after stripping colons, so 08:30 becomes
      // 0830. Other modes pass every middle item with 3.
      if (data[0] == "3")
      {
        arr.Add(AlteNo.Command_020.GetValue(data[1], 2));
        arr.Add(AlteNo.Command_020.GetValue(String.Join("", data[2].Split(':')), 4));
      }
      else
      {
        for (int i = 1; i <= data.Count() - 2; i++)
        {
          arr.Add(AlteNo.Command_020.GetValue(data[i], 3));
        }
      }
      arr.Add(data[data.Count() - 1]);
      return arr.ToArray();
    }
  }
}
