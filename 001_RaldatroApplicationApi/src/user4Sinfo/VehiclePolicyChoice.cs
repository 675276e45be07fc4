/*
 * Records the insurance type and price chosen for a vehicle. It parses PolicyType, reads
 * PolicyPrice and macid as strings, and calls VehiclePolicyBll.PolicyChoice.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 选择保险类型列表 
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class VehiclePolicyChoice : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.VehiclePolicyChoice; }
        }
        /// <summary>
        /// 补充保险信息——点击按钮-确定投保，发送投保入库
        /// </summary>
        protected override object HandleRequest()
        {
            // PolicyType is required: int.Parse throws if it is missing or not a number.
            // PolicyPrice is not parsed here and travels on as text.
            int PolicyType = int.Parse(GetParameters("PolicyType"));
            string PolicyPrice = GetParameters("PolicyPrice");
            string macid = GetParameters("macid");
            var result = new VehiclePolicyBll().PolicyChoice(macid, PolicyType, PolicyPrice);
            // Every result other than Success collapses to failure code 500, so the specific
            // ApiErrDto value is not passed to the client.
            if (result == LocationService.Dtos.ErrEnumDto.ApiErrDto.Success)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
