/*
 * Caches one AppId's access token, its expires_in lifetime and the time it was created.
 */
namespace Raldatro.GpsModel.WeiXin
{
	using System;
	/// <summary>
	/// AccessTokenInfo
	/// </summary>
	public class AccessTokenInfo
	{
		public string AppId { get; set; }

		public string access_token { get; set; }
		/// <summary>
		/// 超时时间
		/// </summary>
		public int expires_in { get; set; }

		public DateTime AccessTokenCreateTime { get; set; }
	}
}
