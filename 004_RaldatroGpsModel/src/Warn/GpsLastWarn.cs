using System.Collections.Generic;
namespace Raldatro.GpsModel.Warn
{
	/// <summary>
	/// GPS实时报警
	/// </summary>
	public class GpsLastWarn
	{
		public GpsLastWarn()
		{
			// The dictionary starts empty. An int key can hold only one GpsWarn, so adding under
			// an existing key replaces the earlier warning.
			Data = new Dictionary<int, GpsWarn>();
		}
		/// <summary>
		/// Id
		/// </summary>
		public string Id { get; set; }
		/// <summary>
		/// 间隔时间内的报警记录列表
		/// </summary>
		public Dictionary<int, GpsWarn> Data { get; set; }
	}
}
