using Raldatro.EquipmentCommand.Data;
using System;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
	/// <summary>
	/// 人工回收
	/// (ID +AR21+ [数据包] )
	/// 数据包 ：1 字节
	/// 0x00表示取消人工回收
	/// 0x01表示远程人工回收
	/// 包含指令 REC
	/// </summary>
	class REC : CreateCommandAbstract
	{
		public override CmdResultData Create(ParamData parameters)
		{
			CmdResultData result = new CmdResultData();

			// A fixed "1" precedes the caller's flag after AR21.
			result.Data = Assembles.Assemble(parameters.Macid, String.Format("AR211{0}", parameters.Param.Data));
			result.CanReply = ReplyEnum.NO;
			return result;
		}
	}
}
