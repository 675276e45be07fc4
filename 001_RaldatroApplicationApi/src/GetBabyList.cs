/*
 * Lists the babies of the signed-in account. The account id, the LOGIN_SITE setting and the
 * session's mds go to BabyInfo.GetList, and its result is returned unchanged.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;
using System;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 获取宝贝列表
    /// </summary>
    [Raldatro.Application.Api.VerifyAttribute.VerifyAuth(true)]
    public class GetBabyList : ResponseOutput
    {
        /// <summary>
        /// method name
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetBabyList;
            }
        }

        /// <summary>
        /// Handle Request
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            var mds = LogingSession.mds;
            Guid LogiID = LogingSession.id;
            // The LOGIN_SITE value is read from XML configuration on every request.
            string site = XMLSystem.XMLAPI.confings("LOGIN_SITE");
            var t_bll = new BabyInfo();
            var list = t_bll.GetList(LogiID, site, mds);
            return Response.Success("", list);

        }
    }
}
