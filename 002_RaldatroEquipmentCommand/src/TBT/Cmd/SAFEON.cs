/*
 * Builds the ASCII frame "[<local time>,S12]" with CanReply set to NO.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.TBT.Cmd
{
	class SAFEON : CreateCommandAbstract
	{
		public override CmdResultData Create(ParamData parameters)
		{
			string macName = parameters.GetExtend("MacName");
			// The culture-dependent default format sets the timestamp layout. Slashes become
			// dashes before ASCII encoding.
			byte[] bs = Encoding.ASCII.GetBytes(string.Format("[{0},S12]", DateTime.Now).Replace("/", "-"));

			var result = new CmdResultData()
			{
				Data = bs,
				CanReply = ReplyEnum.NO
			};

			return result;
		}

	}
}
