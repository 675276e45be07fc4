/*
 * Returns every GPS device type from GetDeviceTypeListBll as an array inside the normal success
 * response.
 */
using Raldatro.GpsBasicsBll.GpsDeviceType;
using Raldatro.LocationService.Dtos.GpsDeviceTypeDtos;
using Raldatro.Application.Api.ApiToBll;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.Application.Api.GpsDeviceType
{
    /// <summary>
    /// 查询GPS设备类型表
    /// </summary>
    [VerifyAuth(true)]
    public class GetDeviceTypeList : ResponseOutput
    {
        /// <summary>
        /// 接口queryID
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.GetDeviceTypeList; }
        }

        /// <summary>
        /// 处理返回结果
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            var bll = new GetDeviceTypeListBll();
            var deviceTypeList = bll.GetGpsDeviceTypeList();
            if (deviceTypeList != null)
                return Response.Success("", deviceTypeList.ToArray());
            // When the business layer gives null, the handler returns a bare empty list instead of
            // a Response result. The client then gets a value with no success flag or code.
            return new List<GpsDeviceTypeDto>();
        }
    }
}
