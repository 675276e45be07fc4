/*
 * Returns the logged-in user's trips for one device, with totals. GetStrokeBll is called with
 * macid, 20 and the session time zone. The handler then adds up fuel and distance over the trips
 * and works out average use per 100 distance units. It builds its own response object rather than
 * calling Response.Success.
 */
using System.Collections.Generic;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserInfo;




namespace Raldatro.Application.Api.Drivering
{
    [VerifyAuth(true)]
    public class getStroke : ResponseOutput
    {
        /// <summary>
        /// 接口方法
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.getStroke;
            }
        }

        /// <summary>
        /// 业务方法
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            string macId = GetParameters("macid");
            GetStrokeBll bll = new GetStrokeBll();
            List<GetStrokeDto> idening = bll.GetStroke(macId, 20, LogingSession.timeZone);//计算用户行程
            double fuel = 0, dintance = 0;
            // The empty-list fallback lets the totals run on a null list; the null is still
            // reported as a failure at the end.
            foreach (GetStrokeDto id in idening ?? new List<GetStrokeDto>())
            {
                double fuelUsed = id.totalfuelUsed;
                double dis = id.distance;

                fuel += id.totalfuelUsed;
                dintance += id.distance;
            }

            double per = 0.0;
            
            // Zero distance gives an average of 0 instead of dividing by it.
            if(dintance == 0)
            {
                per = 0.00;
            }
            else
            {
                // This gives fuel per 100 distance units. For example, distance 200 with fuel 16
                // gives 100 / (200 / 16) = 8, sent as "8.00".
                per = 100/(dintance/fuel);
            }
            // avgFuel is formatted to two decimals, while totalfuel and totalmil are sent as raw
            // doubles.
            return idening == null ? Response.Fail("取车辆行程报错", 500) : (object)new { success = "true", telcode = 200, message = "取车辆行程成功", result = idening.ToArray(), avgFuel = per.ToString("F2"),totalfuel=fuel,totalmil=dintance };
        }
    }
}
