/*
 * Sends the fixed command AV600; only the last digit sets it apart from OPENDOOR's AV601. No
 * parameter value is read.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
	/// <summary>
	/// 关前门<para></para>
	/// (ID + AV60+P1 )<para></para>
	/// p1: 间隔时间：0~255秒
	/// </summary>
	class LOCKDOOR : CreateCommandAbstract
	{
		public override CmdResultData Create(ParamData parameters)
		{
			CmdResultData result = new CmdResultData();

			result.Data = Assembles.Assemble(parameters.Macid, "AV600");
			return result;
		}
	}
}
