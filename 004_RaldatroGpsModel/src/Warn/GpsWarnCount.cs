using System.Collections.Generic;

namespace Raldatro.GpsModel.Warn
{
	/// <summary>
	///  消息推送控制统计
	/// </summary>
	public class GpsWarnCount
	{
	    /// <summary>
	    /// GpsCount
	    /// </summary>
	    public GpsWarnCount()
	    {
	        // Counts are keyed by strings of the form MacId-UserId. Setting a key that already
	        // exists replaces its count.
	        Data = new Dictionary<string, int>();
	    }

		/// <summary>
		/// 数据标识
		/// </summary>
		public string Id { get; set; }
		/// <summary>
		/// 统计计数MacId-UserId:计数
		/// </summary>
		public Dictionary<string, int> Data { get; set; }
	}
}
