/*
 * Builds the ASCII frame "[<local time>,S15,1]" with CanReply set to NO. It differs from
 * CLOSERELAY's frame only in the final 1.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.TBT.Cmd
{
	class OPENRELAY : CreateCommandAbstract
	{
		public override CmdResultData Create(ParamData parameters)
		{
			string macName = parameters.GetExtend("MacName");
			// The layout of DateTime.Now depends on the current culture. Slashes are swapped for
			// dashes before the ASCII bytes are taken.
			byte[] bs = Encoding.ASCII.GetBytes(string.Format("[{0},S15,1]", DateTime.Now).Replace("/", "-"));

			var result = new CmdResultData()
			{
				Data = bs,
				CanReply = ReplyEnum.NO
			};

			return result;
		}

	}
}
