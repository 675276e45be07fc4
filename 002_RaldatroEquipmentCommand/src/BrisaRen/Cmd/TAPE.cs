/*
 * Formats one or two integers as two-digit fields under AY0303: 5 gives 0005, and 3,15 gives 0315.
 */
using Raldatro.EquipmentCommand.Text;
using System;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
	/// <summary>
	/// 声光报警时长
	/// （ID + AY0303+时长）
	/// </summary>
	class TAPE : CreateCommandAbstract
	{
		public override Data.CmdResultData Create(Data.ParamData parameters)
		{
			string[] strs = parameters.Param.Data.Split(',');
			int i = 0;
			int j = 0;
			if (strs.Length == 1)
			{
				i = 0;
				j = int.Parse(strs[0]);
			}
			// Any other count leaves both values at 0, sending 0000. Numbers over 99 keep all
			// their digits.
			if (strs.Length == 2)
			{
				i = int.Parse(strs[0]);
				j = int.Parse(strs[1]);
			}
			return new Data.CmdResultData()
			{
				Data = Assembles.Assemble(parameters.Macid, "AY0303", String.Format("{0:d2}{1:d2}", i, j))
			};
		}
	}
}
