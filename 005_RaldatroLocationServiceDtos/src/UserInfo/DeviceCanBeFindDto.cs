namespace Raldatro.LocationService.Dtos.UserInfo
{
    public class DeviceCanBeFindDto
    {
        /// <summary>
        /// IsFind is an int flag, not a bool; IsBind uses 1 for bound and 0 for not bound.
        /// </summary>
        public int IsFind { set; get; }

        /// <summary>
        /// 是否已经绑定商户 1：已绑定 0：未绑定
        /// </summary>
        public int IsBind { set; get; }
    }
}
