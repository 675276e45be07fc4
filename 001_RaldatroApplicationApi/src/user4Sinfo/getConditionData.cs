/*
 * Returns a customer's condition data by passing the custid parameter, parsed as an int, to
 * GetConditionDataBll.GetConditionInfo. The business result is returned without any Response
 * wrapper.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 获取三个月内的里程和油量
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class getConditionData : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getConditionData; }
        }
        /// <summary>
        /// 提示信息
        /// </summary>
        protected override object HandleRequest()
        {
            // custid is parsed as an int here, while most other handlers in this folder parse it
            // as a Guid. A Guid-shaped or empty value makes int.Parse throw.
            int cust = int.Parse(GetParameters("custid"));          
            Raldatro.GpsBasicsBll.User4Sinfo.GetConditionDataBll GetBll = new Raldatro.GpsBasicsBll.User4Sinfo.GetConditionDataBll();
            return GetBll.GetConditionInfo(cust);
        }
    }
}
