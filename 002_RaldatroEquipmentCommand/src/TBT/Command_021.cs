/*
 * Reports MacType XY_021_TBT and registers six TBT.Cmd builders, each under its CommandTypeEnum
 * value. Each of these six returns a timestamped ASCII frame whose CanReply is NO.
 */
using Raldatro.EquipmentCommand.TBT.Cmd;

namespace Raldatro.EquipmentCommand.TBT
{
	class Command_021 : CommandAbstract
	{
		public override MacTypeEnum MacType
		{
			get
			{
				return MacTypeEnum.XY_021_TBT;
			}
		}

		public Command_021()
		{
			Add(new CLOSERELAY(), CommandTypeEnum.CLOSERELAY);
			Add(new RESET(), CommandTypeEnum.RESET);
			Add(new OPENRELAY(), CommandTypeEnum.OPENRELAY);
			Add(new CALLTHEROLL(), CommandTypeEnum.CALLTHEROLL);
			Add(new SAFEOFF(), CommandTypeEnum.SAFEOFF);
			Add(new SAFEON(), CommandTypeEnum.SAFEON);
		}
	}
}
