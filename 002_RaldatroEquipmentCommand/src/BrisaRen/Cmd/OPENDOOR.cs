/*
 * Sends the fixed command AV601, which differs from LOCKDOOR's AV600 only in the last digit; no
 * parameter value is read.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
	///<summary>
	/// 开前门<para></para>
	/// (ID + AV60+P1 )<para></para>
	/// P1：间隔时间：0~255秒
	/// </summary>
	class OPENDOOR:CreateCommandAbstract
	{
		public override CmdResultData Create(ParamData parameters)
		{
			return new CmdResultData()
			{
				Data = Assembles.Assemble(parameters.Macid, "AV601")
			};
		}
	}
}
