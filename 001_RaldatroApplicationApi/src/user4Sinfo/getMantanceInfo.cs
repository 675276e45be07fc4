/*
 * Returns maintenance information for a customer. It parses custid as an int, passes it with the
 * callback parameter to GetMantanceInfoBll.GetMantanceMsg, and wraps the single result in
 * bd<GetMantanceInfoDto>.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 保养信息
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class getMantanceInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getMantanceInfo; }
        }
        /// <summary>
        /// 提示信息
        /// </summary>
        protected override object HandleRequest()
        {
            // custid is read as an int, not a Guid; a non-numeric value makes int.Parse throw.
            int cust= int.Parse(GetParameters("custid"));
            // The callback value is not used in this handler and is handed straight to
            // GetMantanceMsg.
            string callBack = GetParameters("callback");
            Raldatro.GpsBasicsBll.User4Sinfo.GetMantanceInfoBll bllSearch = new Raldatro.GpsBasicsBll.User4Sinfo.GetMantanceInfoBll();
            var single = bllSearch.GetMantanceMsg(cust, callBack);
            // The result is returned in bd<GetMantanceInfoDto> rather than in a Response wrapper.
            return new bd<Raldatro.LocationService.Dtos.User4Sinfo.GetMantanceInfoDto>(single);
        }
    }
}
