namespace Raldatro.GpsModel
{
	/// <summary>
	/// GPS_MethodCount:请在此添加类的描述
	/// </summary>
	public class MethodCount
	{
	}
}
