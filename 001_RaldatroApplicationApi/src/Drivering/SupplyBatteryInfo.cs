/*
 * Routes battery-supply device requests through one endpoint, choosing the operation from the
 * numeric "work" parameter. Each case takes the device id from "macid" and passes it to
 * SupplyBatteryInfoBll, or to BMSserverBll for work 7, wrapping the result in Response.Success.
 * The class attribute passes false to VerifyAuth, and only command sending (work 6) checks a
 * session token and the caller's right to use the device here. Any other work value, including a
 * missing one, falls to a 500 failure.
 */
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Drivering;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Infrastructure;
using System;
using Raldatro.Framework.Log;




namespace Raldatro.Application.Api.Drivering
{
    [VerifyAuth(false)]
    public class SupplyBatteryInfo : ResponseOutput
    {
        /// <summary>
        /// 接口方法
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.SupplyBatteryInfo;
            }
        }

        /// <summary>
        /// 业务处理
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {

            // An empty or missing "work" becomes 0 and reaches the default case; a non-integer
            // value makes int.Parse throw a FormatException.
            int work = string.IsNullOrEmpty(GetParameters("work")) ? 0 : int.Parse(GetParameters("work"));
            string macId = GetParameters("macid");
            SupplyBatteryInfoBll sbBll = new SupplyBatteryInfoBll();
            switch (work)
            {
                case 1:
                    {
                        return Response.Success(sbBll.Electric(macId));
                    }
                case 2:
                    {
                        // A missing map type is passed on as an empty string.
                        string maptype = string.IsNullOrEmpty(GetParameters("mapType")) ? "" : GetParameters("mapType");
                        return Response.Success(sbBll.Position(macId, maptype));
                    }
                case 3:
                    {
                        return Response.Success(sbBll.BatteryStatus(macId));
                    }
                case 4:
                    {
                        return Response.Success(sbBll.BatteryStatusB(macId));
                    }
                case 5:
                    {
                        // The time range is passed as raw strings; parsing is left to
                        // GetHistoryInfo.
                        string from = GetParameters("from");
                        string to = GetParameters("to");
                        string maptype = string.IsNullOrEmpty(GetParameters("mapType")) ? "" : GetParameters("mapType");
                        return Response.Success(sbBll.GetHistoryInfo(macId, from, to, maptype));
                    }
                case 6:
                    {
                        // The session must be resolved from the "mds" token before the permission
                        // check, because that check needs it; a missing session gives 403.
                        var session = Raldatro.Authe.TokenManags.Get(GetParameters("mds"));
                        if (session == null)
                            return Response.Fail("", 403);
                        // A caller holding a session without rights to this device gets error code
                        // 50019.
                        if (new Raldatro.GpsBasicsBll.Authe.BusinessVerification().IsUseEquipment(session, macId) == Raldatro.GpsBasicsBll.Authe.VerificationEnum.NoPower)
                            return Response.Fail("", 50019);
                        // The command name is read from "cmd", falling back to "CMD" when the
                        // lower-case parameter is empty.
                        string cmd = string.IsNullOrEmpty(GetParameters("cmd")) ? GetParameters("CMD") : GetParameters("cmd");
                        string param = GetParameters("param");
                        DateTime sendTime;
                        // A missing or unparsable send time defaults to the current UTC time.
                        if (!DateTime.TryParse(GetParameters("sendTime"), out sendTime))
                        {
                            sendTime = DateTime.UtcNow;
                        }
                        return Response.Success(sbBll.SeedServer(macId,cmd,param, sendTime, "cn"));
                    }
                case 7:
                    {
                        // Real-time BMS state and BMS settings are merged into one object under
                        // "bmsStatus" and "bmsParams".
                        return Response.Success("",new { bmsStatus=new BMSserverBll().RealTimeState(macId),bmsParams=new BMSserverBll().BmsSets(macId)});
                    }
                default:
                    {
                        return Response.Fail("接口不支持", 500);
                    }
            }
        }
    }
}
