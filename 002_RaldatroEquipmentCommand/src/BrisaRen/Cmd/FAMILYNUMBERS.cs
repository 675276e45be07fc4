namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
	///<summary>
	///亲情号码设置<para></para>
	/// 数据格式同定向传输指定亲情号码中的“亲情号码”格式
	/// </summary>
	class FAMILYNUMBERS : NEWFAMILYNUMBERS
	{

	}
}
