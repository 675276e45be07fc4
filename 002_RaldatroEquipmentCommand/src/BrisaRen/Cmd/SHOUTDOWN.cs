/*
 * Sends code AV06 with no payload and no reply expected; JAMMERPWD uses AV06 with a payload.
 */
namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
	/// <summary>
	/// 掉电报警关闭<para></para>
	/// (ID +AV06)<para></para>
	/// </summary>
	class SHOUTDOWN : CreateCommandAbstract
	{
		public override Data.CmdResultData Create(Data.ParamData parameters)
		{
			return new Data.CmdResultData()
			{
				Data = Assembles.Assemble(parameters.Macid, "AV06"),
				CanReply = Data.ReplyEnum.NO
			};
		}
	}
}
