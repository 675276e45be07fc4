/*
 * Wraps the caller's parameter string, unchanged, as the payload of an AV64 charge-management
 * command for the device in parameters.Macid. No validation or formatting is applied.
 */
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;
namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
	/// <summary>
	/// 充电管理设置<para></para>
	/// ( ID+AV64+[数据包] )<para></para>
	/// </summary>
	class CHARGESET : CreateCommandAbstract
	{
		public override CmdResultData Create(ParamData parameters)
		{
			StringData stringData = parameters.Param;
			CmdResultData result = new CmdResultData();

			result.Data = Assembles.Assemble(parameters.Macid, "AV64", stringData.Data);
			return result;
		}
	}
}
