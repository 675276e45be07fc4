/*
 * Returns BMS information for a device macid without login. The object from SupplyGetBmsInfoBll is
 * returned directly instead of being wrapped in Response.Success, so its shape is the whole
 * response.
 */
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Drivering;

namespace Raldatro.Application.Api.Drivering
{
    
    [VerifyAuth(false)]
    public class SupplyGetBmsInfo : ResponseOutput
    {
        /// <summary>
        /// 接口方法
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.SupplyGetBmsInfo;
            }
        }

        /// <summary>
        /// 业务方法
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            string macId = GetParameters("macid");
            return new SupplyGetBmsInfoBll().GetBmsInfo(macId);
        }
    }


}
