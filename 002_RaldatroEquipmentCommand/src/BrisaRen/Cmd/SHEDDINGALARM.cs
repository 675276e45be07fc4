/*
 * Wraps the caller's parameter string, unchanged, as the AV12 payload; CanReply stays at its
 * default.
 */
namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
	/// <summary>
	/// 掉电报警设置<para></para>
	/// (ID + AV12 +数据包)
	/// </summary>
	class SHEDDINGALARM : CreateCommandAbstract
	{
		public override Data.CmdResultData Create(Data.ParamData parameters)
		{
			return new Data.CmdResultData()
			{
				Data = Assembles.Assemble(parameters.Macid, "AV12", parameters.Param.Data)
			};
		}
	}
}
