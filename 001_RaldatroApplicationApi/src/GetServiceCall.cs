/*
 * Returns the life-service contact for the logged-in user. The user's service-phone rows are
 * queried by session id. The Service value of the first row is used when rows exist, and otherwise
 * the ServiceCall configuration value is the fallback. The value is returned as { call } in a
 * success response.
 */
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using Raldatro.XMLSystem;
using System;
using System.Linq;


namespace Raldatro.Application.Api
{
    /// <summary>
    /// 生活服务链接
    /// </summary>
    [VerifyAttribute.VerifyAuth(true)]
    public class GetServiceCall : ResponseOutput
    {
        /// <summary>
        /// 获取请求类型
        /// </summary>
        /// <value>The method.</value>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetServiceCall;
            }
        }
        /// <summary>
        /// 实现请求类型的处理逻辑
        /// </summary>
        /// <returns>组装好的返回参数</returns>
        protected override object HandleRequest()
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var ServicePhoneRes = factory.CreateServicePhone();
            var userId = LogingSession.id;
            var servicePhoneList = ServicePhoneRes.Query().Where(row => row.UserId == userId).ToList();
            string call = "";
            if (servicePhoneList.Count() > 0)
            {
                // If the user has several rows, only the first one supplies the value. The query
                // imposes no order on the rows.
                call = servicePhoneList[0].Service;
            }
            else
            {
                call = XMLAPI.confings("ServiceCall");
            }

            var rt = new { call = call };
            return Response.Success("", rt);
        }
    }
}
