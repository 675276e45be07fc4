/*
 * Sends the fixed string AR150 as the command for the device in parameters.Macid; the parameter
 * string is never read.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
	/// <summary>
	/// 寻车指令
	/// (ID +AR15 + [数据包] )
	/// 包含指令：SPEED_POWERFULNESS<para></para>
	/// </summary>
	class FINDCAR : CreateCommandAbstract
	{
		public override CmdResultData Create(ParamData parameters)
		{
			CmdResultData result = new CmdResultData();

			result.Data = Assembles.Assemble(parameters.Macid, "AR150");
			return result;
		}
	}
}
