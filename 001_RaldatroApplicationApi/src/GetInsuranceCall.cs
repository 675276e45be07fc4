/*
 * Returns the insurance service phone number for the logged-in user. It uses the Insurance field
 * of that user's ServicePhone record if one exists, and otherwise the "InsuranceCall" value from
 * the XML configuration.
 */
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using Raldatro.XMLSystem;
using System;
using System.Linq;


namespace Raldatro.Application.Api
{
    /// <summary>
    /// 获取车险服务预约链接电话
    /// </summary>
    [VerifyAttribute.VerifyAuth(true)]
    public class GetInsuranceCall : ResponseOutput
    {
        /// <summary>
        /// 获取请求类型
        /// </summary>
        /// <value>The method.</value>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetInsuranceCall;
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
            // If the user has several ServicePhone rows, the first one is used; with no rows, the
            // result is null.
            var servicePhone = ServicePhoneRes.Query().Where(row => row.UserId == userId).FirstOrDefault();
            string call = servicePhone == null ? XMLAPI.confings("InsuranceCall") : servicePhone.Insurance;

            var rt = new { call = call };
            // The number is wrapped in an object with a single call property.
            return Response.Success("", rt);
        }
    }
}
