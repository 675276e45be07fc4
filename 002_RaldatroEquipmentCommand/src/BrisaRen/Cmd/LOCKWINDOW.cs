/*
 * Sends the fixed command AV610; only the last digit sets it apart from OPENWINDOW's AV611. No
 * parameter value is read.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
	/// <summary>
	/// 关车窗<para></para>
	/// (ID+AV61+P1)<para></para>
	/// P1：间隔时间：0~255秒
	/// </summary>
	class LOCKWINDOW : CreateCommandAbstract
	{
		public override CmdResultData Create(ParamData parameters)
		{
			CmdResultData result = new CmdResultData();

			result.Data = Assembles.Assemble(parameters.Macid, "AV610");
			return result;
		}
	}
}
