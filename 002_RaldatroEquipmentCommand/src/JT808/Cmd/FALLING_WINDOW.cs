/*
 * Sends a fixed window command under 0x86 0x00 with body 00 10 and awaits a reply coded 86 00. It
 * carries the same extension keys as the other 0x86 0x00 commands, but Cache is "300" instead of
 * "30".
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
	/// <summary>
	/// 闪窗开
	/// </summary>
	class FALLING_WINDOW : CreateCommandAbstract
	{
		public override CmdResultData Create(ParamData parameters)
		{
			byte[] tempbytes = Assembles.Assemble(parameters.Macid, new byte[] { 0x86, 0x00 }, new byte[] { 0x00, 0x10 });

			Dictionary<string, string> wheres = new Dictionary<string, string>();
			wheres.Add("IsRepeat", "123");
			wheres.Add("Cache", "300");

			CmdResultData result = new CmdResultData();
			result.ExtData = wheres;//扩展参数
			result.Data = tempbytes;
			result.CanReply = ReplyEnum.YES;
			result.RespondCode = new byte[] { 0x86, 0x00 };
			return result;
		}
	}
}
