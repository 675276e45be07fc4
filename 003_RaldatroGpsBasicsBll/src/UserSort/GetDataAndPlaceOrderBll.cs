/*
 * Builds a unified order DTO for a WeChat APP payment and passes it to
 * UnifyOrderBll.CLBGetDataAndPlaceOrder. The attach value chooses the kind of recharge.
 * "alarmNotify" is passed through as the marker. "serviceFee" requires the device to exist and
 * puts the macid into attach instead. Any other value leaves attach unset. GetLoginId maps a
 * device id to its group id.
 */
using System;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.GpsModel;
using Raldatro.Framework.Infrastructure;
using Raldatro.LocationService.Repositories;
using Raldatro.GpsModel.Payments;
using Raldatro.GpsBasicsBll.UserInfo;

namespace Raldatro.GpsBasicsBll.UserSort
{
    /// <summary>
    /// 微信充值
    /// </summary>
    public class GetDataAndPlaceOrderBll
    {
        string alarmNotifyTips = "alarmNotify";//报警通知费
        string serviceFeeTips = "serviceFee";//服务费
        /// <summary>
        /// errorCode 12 and errorInfo are set only when a service-fee recharge names an unknown
        /// device, and then null is returned. Other outcomes arrive in the result from
        /// UnifyOrderBll.
        /// </summary>
        public WeChatPayResultDto GetDataAndPlaceOrder(string macid,int totalFee, ref int errorCode, LoginTypeEnum loginType, ref string errorInfo, Guid id, string appName, string body, string attach)
        {
            GpsUserBll gpsUserBll = new GpsUserBll();
            // The device is loaded on every call, but its absence matters only for the serviceFee
            // case.
            GpsUser userModel = gpsUserBll.LoadByMacid(macid);
            UnifyOrderDto orderModel = new UnifyOrderDto();
            orderModel.totalFee = totalFee;
            orderModel.login_id = id;
            orderModel.appName = appName;
            if (attach == alarmNotifyTips) //报警通知费充值
            {
                orderModel.attach = alarmNotifyTips;
            }
            else if (attach == serviceFeeTips) //服务费充值
            {
                if (userModel == null)
                {
                    errorCode = 12;
                    errorInfo = "设备不存在";
                    return null;
                }
                // For service fees, attach carries the macid rather than the serviceFee marker.
                orderModel.attach = macid; 
            }
                
                
         
            orderModel.body = body;
            // The callback path and the trade type are fixed for every order built here.
            orderModel.callbackUrl = "/Notify_Url.aspx";
            orderModel.trade_type = "APP";
            WeChatPayResultDto result = new UnifyOrderBll().CLBGetDataAndPlaceOrder(orderModel);
            return result;
        }

        /// <summary>
        /// 查询登陆账号ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Guid GetLoginId(Guid id)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            Raldatro.GpsBasicsBll.UserInfo.GpsUserBll gpsUserBll = new Raldatro.GpsBasicsBll.UserInfo.GpsUserBll();
            GpsUser userModel = gpsUserBll.LoadById(id);
            // Returns the SortID of the device loaded by id, that is, the group the device belongs
            // to.
            return userModel.SortID;
        }
    }
}
