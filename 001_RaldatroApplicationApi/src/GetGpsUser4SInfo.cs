/*
 * Returns a vehicle's service status for a macid, taken from User4sConfigBll.GetGpsUser4SInfo and
 * reshaped into strings for the client. Mileages are formatted with one decimal and time spans as
 * whole days. The replacement fields pass through as they are, and filter is always empty.
 */
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.LocationService.Dtos.YunZhiXingDtos;
using Raldatro.LocationService.Infrastructure;


namespace Raldatro.Application.Api
{
    /// <summary>
    /// 车辆与服务设置信息
    /// 请求参数：macid
    /// 返回参数：{ 保养预约, 车险服务, 年检服务 , 轮胎换 , 刹车换,机油   }
    /// </summary>
    [VerifyAttribute.VerifyAuth(true)]
    public class GetGpsUser4SInfo : ResponseOutput
    {
        /// <summary>
        /// 获取请求类型
        /// </summary>
        /// <value>The method.</value>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetGpsUser4SInfo;
            }
        }
        /// <summary>
        /// 实现请求类型的处理逻辑
        /// </summary>
        /// <returns>组装好的返回参数</returns>
        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            var userBll = new User4sConfigBll();
            User4sConfigDto user4s = userBll.GetGpsUser4SInfo(macid);
          
            // A span below -2000 days is sent as the string "-10000" instead of its day count. For
            // example, -2500.4 days becomes "-10000", while -12.6 days rounds to "-13".
            var dto = new
            {
                maintenance =  user4s.MaintainMil.ToString("F1"),
                mantance = (user4s.Mantance.TotalDays < -2000) ? "-10000" : user4s.Mantance.TotalDays.ToString("F0"),
                insurance =   (user4s.insurance.TotalDays < -2000) ? "-10000" : user4s.insurance.TotalDays.ToString("F0"),
                annual = (user4s.annual.TotalDays < -2000) ? "-10000" : user4s.annual.TotalDays.ToString("F0"),
                tire = user4s.tireReplace,
                brake = user4s.brakeReplace,
                oil = user4s.oilReplace,
                filter = "",
                totalmil = user4s.mil.ToString("F1")
            };


            return Response.Success("获取成功", dto);
        }
    }
}
