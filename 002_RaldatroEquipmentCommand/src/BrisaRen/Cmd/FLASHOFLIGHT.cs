/*
 * Passes the caller's parameter string unchanged as the AR10 payload; FIND uses the same code with
 * a fixed 60.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
	/// <summary>
	/// 通知设备闪灯
	/// (ID +AR10 + [数据包] )
	/// </summary>
	class FLASHOFLIGHT : CreateCommandAbstract
	{
		public override CmdResultData Create(ParamData parameters)
		{
			CmdResultData result = new CmdResultData();

			result.Data = Assembles.Assemble(parameters.Macid, "AR10", parameters.Param.Data);
			return result;
		}
	}
}
