/*
 * Sends the fixed command AR170 with no payload; the parameter string is not read.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
	class STAYMODE : CreateCommandAbstract
	{
		public override CmdResultData Create(ParamData parameters)
		{
			CmdResultData result = new CmdResultData();

			result.Data = Assembles.Assemble(parameters.Macid, "AR170");
			return result;
		}
	}
}
