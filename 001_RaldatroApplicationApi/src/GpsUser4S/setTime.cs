/*
 * Handles the setTime request by building a GpsUser4SDto from the macid, aTime, iTime and
 * platenumber parameters and handing it to User4sConfigBll.UpdateSetTime. The boolean from that
 * update alone decides between a fail and a success response.
 */
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.LocationService.Dtos.GpsUser4SDtos;
using Raldatro.Application.Api.ApiToBll;
using Raldatro.Application.Api.VerifyAttribute;
using System;

namespace Raldatro.Application.Api.GpsUser4S
{
    /// <summary>
    /// 设置4S车主入库时间
    /// </summary>
    [VerifyAuth(true)]
    [VerifyDeviceOperation("macid")]
    public class setTime : ResponseOutput
    {
        /// <summary>
        /// 接口queryiD
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.setTime; }
        }

        /// <summary>
        /// 处理返回结果
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            User4sConfigBll bll = new User4sConfigBll();//车辆配置库
            // DateTime.Parse throws when aTime or iTime is missing or not a parsable date, so in
            // that case the update is never attempted.
            GpsUser4SDto gpsUser4SDto = new GpsUser4SDto()
            {
                macid = GetParameters("macid"),//设备ID
                atime = DateTime.Parse(GetParameters("aTime")),//开始激活服务时间
                itime = DateTime.Parse(GetParameters("iTime")),//进店时间
                platenumber = GetParameters("platenumber")//车牌号
            };
            // False from the update gives Fail; true gives Success.
            if (!bll.UpdateSetTime(gpsUser4SDto))
                return Response.Fail("");
            else return Response.Success("");
        }
    }
}
