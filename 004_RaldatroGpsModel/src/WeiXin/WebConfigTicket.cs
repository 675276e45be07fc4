/*
 * Caches one AppId's ticket with its expires_in lifetime and the time it was last refreshed.
 */
namespace Raldatro.GpsModel.WeiXin
{
	using System;
	/// <summary>
	/// WebConfigTicket
	/// </summary>
	public class WebConfigTicket
	{

		public string AppId { get; set; }

		public string ticket { get; set; }
		/// <summary>
		/// 超时时间
		/// </summary>
		public int expires_in { get; set; }


		public DateTime RefreshTime { get; set; }
	}
}
