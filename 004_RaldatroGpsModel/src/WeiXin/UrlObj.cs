/*
 * Pairs a Name with a Url string; neither value is checked.
 */
namespace Raldatro.GpsModel.WeiXin
{
	/// <summary>
	/// url
	/// </summary>
	public class UrlObj
	{
		public string Name { get; set; }
		public string Url { get; set; }
	}
}
