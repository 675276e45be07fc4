/*
 * Returns the logged-in company's information by passing the session id, the session's mds and the
 * LOGIN_SITE setting from XMLAPI.confings to RaldatroGetCustInformationBll.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.XMLSystem;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 获取企业用户信息
    /// </summary>
     [VerifyAuth(true)]
    public class RaldatroGetCustInformation : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.RaldatroGetCustInformation; }
        }
        protected override object HandleRequest()
        {
            // The setting is read on every request and handed on unchanged.
            string ipSet = XMLAPI.confings("LOGIN_SITE");
            return Response.Success("", new RaldatroGetCustInformationBll().GetCustInformation(LogingSession.id, ipSet, LogingSession.mds));
        }
    }
}
