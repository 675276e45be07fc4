/*
 * Returns device information for a WeChat openid from GetEquipmentInfoByOpenIdBll. Whatever that
 * call returns, null included, is wrapped in a success response, since no failure branch exists.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.WeiXin;
using Raldatro.LocationService.Infrastructure;
using Newtonsoft.Json.Linq;

namespace Raldatro.Application.Api.WeiXing
{
    /// <summary>
    /// 根据Openid获取设备信息
    /// </summary>
     [VerifyAuth(true)]
    public class GetEquipmentInfoByOpenId : ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetEquipmentInfoByOpenId;
            }
        }
        protected override object HandleRequest()
        {
            GetEquipmentInfoByOpenIdBll getequipmentInfo = new GetEquipmentInfoByOpenIdBll();
            string openid = GetParameters("openid");
            return Response.Success(getequipmentInfo.GetEquipmentInfoByOpenId(openid)); 
        }
    }
}
