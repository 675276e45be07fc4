/*
 * Wraps the caller's parameter string, unchanged, as the payload of an AL01 flow-limit command for
 * the device in parameters.Macid.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
	/// <summary>
	///  设置流量限制
	/// </summary>
	class FLOWLIMITATION : CreateCommandAbstract
	{
		public override CmdResultData Create(ParamData parameters)
		{
			StringData stringData = parameters.Param;
			CmdResultData result = new CmdResultData();

			result.Data = Assembles.Assemble(parameters.Macid, "AL01", stringData.Data);
			return result;
		}
	}
}
