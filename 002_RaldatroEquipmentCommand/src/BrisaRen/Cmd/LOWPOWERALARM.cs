namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
	/// <summary>
	/// 低电压报警设置<para></para>
	/// (ID +AV11 + [数据包] )<para></para>
	/// 数据包 ： 1字节<para></para>
	/// “0”表示没有启用<para></para>
	/// “1”表示启用<para></para>
	/// 包含指令：SHUTDOWN<para></para>
	/// </summary>
	class LOWPOWERALARM : CreateCommandAbstract
	{
		/// <summary>
		/// The value, where "0" means disabled and "1" means enabled, is passed through after AV11
		/// without checking.
		/// </summary>
		public override Data.CmdResultData Create(Data.ParamData parameters)
		{
			return new Data.CmdResultData()
			{
				Data = Assembles.Assemble(parameters.Macid, "AV11", parameters.Param.Data)
			};
		}
	}
}
