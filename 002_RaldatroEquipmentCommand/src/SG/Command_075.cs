/*
 * Reports MacType XY_075_SG. Its constructor registers nine command builders from the imported
 * SG.Cmd namespace through the inherited Add, each under its own CommandTypeEnum value.
 */
using Raldatro.EquipmentCommand.SG.Cmd;

namespace Raldatro.EquipmentCommand.SG
{
	class Command_075 : CommandAbstract
	{
		public override MacTypeEnum MacType
		{
			get
			{
				return MacTypeEnum.XY_075_SG;
			}
		}
		public Command_075()
		{
			Add(new REMOTEUPGRADE(), CommandTypeEnum.REMOTEUPGRADE);
			Add(new OPENDOOR(), CommandTypeEnum.OPENDOOR);
			Add(new LOCKDOOR(), CommandTypeEnum.LOCKDOOR);
			Add(new CALLTHEROLL(), CommandTypeEnum.CALLTHEROLL);
			Add(new TIMER(), CommandTypeEnum.TIMER);
			Add(new RESET(), CommandTypeEnum.RESET);
			Add(new CHANGEIP(), CommandTypeEnum.CHANGEIP);
			Add(new OPENRELAY(), CommandTypeEnum.OPENRELAY);
			Add(new CLOSERELAY(), CommandTypeEnum.CLOSERELAY);
		}
	}
}
