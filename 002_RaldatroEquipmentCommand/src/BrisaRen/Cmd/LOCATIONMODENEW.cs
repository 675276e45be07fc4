/*
 * Appends the caller's parameter string directly to AV07 and gives the combined text to Assemble
 * as a single command argument, without a separate payload.
 */
using Raldatro.EquipmentCommand.Data;
using System;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
	/// <summary>
	/// 推拉模式切换
	/// (ID+AV07+数据包{0x01.0x02})
	/// </summary>
	class LOCATIONMODENEW : CreateCommandAbstract
	{
		public override CmdResultData Create(ParamData parameters)
		{
			return new CmdResultData()
			{
				Data = Assembles.Assemble(parameters.Macid, String.Format("AV07{0}", parameters.Param.Data))
		};
		}
	}
}
