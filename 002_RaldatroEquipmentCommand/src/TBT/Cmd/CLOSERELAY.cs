/*
 * Builds the ASCII frame "[<local time>,S15,0]" with CanReply set to NO. It differs from
 * OPENRELAY's frame only in the final field.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.TBT.Cmd
{
	class CLOSERELAY : CreateCommandAbstract
	{
		public override CmdResultData Create(ParamData parameters)
		{
			string macName = parameters.GetExtend("MacName");
			// The timestamp follows the current culture's default format. Every '/' in it becomes
			// '-' before ASCII encoding.
			byte[] bs = Encoding.ASCII.GetBytes(string.Format("[{0},S15,0]", DateTime.Now).Replace("/", "-"));

			var result = new CmdResultData()
			{
				Data = bs,
				CanReply = ReplyEnum.NO
			};

			return result;
		}

	}
}
