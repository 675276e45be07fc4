namespace Raldatro.GpsModel.WeiXin
{
	using System;

	/// <summary>
	/// 微信token信息(第三方平台)
	/// </summary>
    public class WeiXinTokenInfo
	{
		/// <summary>
		/// 微信token信息(第三方平台)
		/// </summary>
		public WeiXinTokenInfo()
		{
			// AddTime is stamped in UTC when the object is built. A loaded record overwrites it.
			AddTime = DateTime.UtcNow;
		}

		/// <summary>
		/// 公众号Ｉｄ
		/// </summary>
		public string Id { get; set; }

		/// <summary>
		/// The app secret sits next to Key and EncodingAESKey on this object, so anything that
		/// serializes it carries all three.
		/// </summary>
		public string AppSecret { get; set; }

		/// <summary>
		/// 第三方平台token
		/// </summary>
		public string Token { get; set; }

		/// <summary>
		/// token类型
		/// </summary>
		public TokenTypeEnum TokenType { get; set; }

		/// <summary>
		/// EncodingAESKey
		/// </summary>
		public string EncodingAESKey { get; set; }
		/// <summary>
		/// 接入公众号的公司信息，如果为空则认为自己是公众号
		/// </summary>
		public string CompanyName { get; set; }

		/// <summary>
		/// 添加时间
		/// </summary>
		public DateTime AddTime { get; set; }

		/// <summary>
		/// 账户id
		/// </summary>
		public Guid? UserId { get; set; }
		/// <summary>
		/// 商户密钥
		/// </summary>
		public string Key { get; set; }
        /// <summary>
        /// 支付平台ID
        /// </summary>
		public string Mch_id { get; set; }
        /// <summary>
        /// 公众号类型
        /// </summary>
        public WeChatPublicTtypeEnum WeChatPublicTtype { get; set; }
    }
}
