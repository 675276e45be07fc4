using System;

namespace Raldatro.GpsModel.WeiXin
{
	/// <summary>
	/// 微信账户设备关系
	/// </summary>
	public class GpsWeiXingAccount
	{
		/// <summary>
		/// 微信账户设备关系
		/// </summary>
		public GpsWeiXingAccount()
		{
			// Both times start as the same UTC instant. LastAccessTime is meant to move forward on
			// later access.
			AddTime = DateTime.UtcNow;
			LastAccessTime = DateTime.UtcNow;
		}
		/// <summary>
		/// 数据标识     微信AppId-用户Id-MacId
		/// AppId-UID-MacId
		/// </summary>
		public string Id { get; set; }
		/// <summary>
		/// 微信AppId
		/// </summary>
		public string AppId { get; set; }
		/// <summary>
		/// 用户Id
		/// </summary>
		public Guid UserId { get; set; }
		/// <summary>
		/// macId
		/// </summary>
		public string Macid { get; set; }
		/// <summary>
		/// 用户类型
		/// </summary>
		public UserTypeEnum UserType { get; set; }
		/// <summary>
		/// 添加时间
		/// </summary>
		public DateTime AddTime { get; set; }
		/// <summary>
		/// 最后访问时间
		/// </summary>
		public DateTime LastAccessTime { get; set; }
		/// <summary>
		/// 已经订阅
		/// </summary>
		public bool IsSubscribe { get; set; }
	}
}
