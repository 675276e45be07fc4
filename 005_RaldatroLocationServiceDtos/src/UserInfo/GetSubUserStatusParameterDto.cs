namespace Raldatro.LocationService.Dtos.UserInfo
{
   public class GetSubUserStatusParameterDto
    {
        /// <summary>
        /// range can hold several period labels at once. expireType and custId are strings, and
        /// custId may be null.
        /// </summary>
        public string[] range { get; set; }//本期上线、上期上线、本期到期、上期到 期、未上线
        public string type { get; set; }
        public string expireType { get; set; }//30s 30到60 0 第一次激活时间  6w 到  未到期标识 for1m 1到2
        public string custId { get; set; }// 企业还是地区 null
        public int pageSize { set; get; }//每页显示数量
        public int currentPage { set; get; }//当前页码
    }
}
