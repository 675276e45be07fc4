/*
 * Wraps the caller's parameter string, unchanged, as the payload of an AT1 lock command for the
 * device in parameters.Macid.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
	/// <summary>
	/// 上锁
	/// (ID +AT1 + [数据包])
	/// </summary>
	class LOGKED : CreateCommandAbstract
	{
		public override CmdResultData Create(ParamData parameters)
		{
			StringData stringData = parameters.Param;
			CmdResultData result = new CmdResultData();

			result.Data = Assembles.Assemble(parameters.Macid, "AT1", stringData.Data);
			return result;
		}
	}
}
