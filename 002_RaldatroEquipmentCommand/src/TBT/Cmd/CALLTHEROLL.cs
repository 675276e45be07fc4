/*
 * Builds the ASCII frame "[<local time>,S10]" and marks it as needing no reply.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.TBT.Cmd
{
	class CALLTHEROLL : CreateCommandAbstract
	{
		public override CmdResultData Create(ParamData parameters)
		{
			string macName = parameters.GetExtend("MacName");
			// The time uses the current culture's default date-time format, so its layout can
			// differ between machines. Only '/' is changed to '-'.
			byte[] bs = Encoding.ASCII.GetBytes(string.Format("[{0},S10]", DateTime.Now).Replace("/", "-"));

			var result = new CmdResultData()
			{
				Data = bs,
				CanReply = ReplyEnum.NO
			};

			return result;
		}

	}
}
