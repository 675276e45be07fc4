using System;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
	/// <summary>
	/// 订阅解锁指令<para></para>
	/// (ID +AR20)<para></para>
	/// (ID + AR21 + [数据包] )数据包 ：1字节<para></para>
	//0x00表示取消人工回收<para></para>
	//0x01表示远程人工回收<para></para>
	/// </summary>
	class SORE : CreateCommandAbstract
	{
		/// <summary>
		/// Needs at least two fields. They are concatenated with no separator after AR21.
		/// </summary>
		public override Data.CmdResultData Create(Data.ParamData parameters)
		{
			string[] datas = parameters.Param.Data.Split(',');
			return new Data.CmdResultData()
			{
				Data = Assembles.Assemble(parameters.Macid, "AR21", datas[0] + datas[1]),
				CanReply = Data.ReplyEnum.NO
			};
		}
	}
}
