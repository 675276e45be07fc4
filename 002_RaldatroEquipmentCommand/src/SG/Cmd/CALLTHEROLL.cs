/*
 * Builds a command frame from a fixed byte sequence and marks it as expecting a reply with respond
 * code 0x90. The MacName extension is the only input it reads.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.SG.Cmd
{
	class CALLTHEROLL : CreateCommandAbstract
	{
		public override CmdResultData Create(ParamData parameters)
		{
			string macName = parameters.GetExtend("MacName");
			Dictionary<string, string> ext = new Dictionary<string, string>();
			// Only an exact, case-sensitive "X9" adds the Cache and IsRepeat entries. Any other
			// name leaves ExtData as an empty dictionary.
			if (macName == "X9")
			{
				ext.Add("Cache", "45");
				ext.Add("IsRepeat", "123");
			}
			var result = new CmdResultData()
			{
				ExtData = ext,
				CanReply = ReplyEnum.YES,
				RespondCode = new byte[] { 0x90 },
				Data = new byte[] { 0x5B, 0x10, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x09, 0x28, 0x43, 0x54, 0x52, 0x2C, 0x30, 0x30, 0x30, 0x29, 0x5D }
			};

			return result;
		}

	}
}
