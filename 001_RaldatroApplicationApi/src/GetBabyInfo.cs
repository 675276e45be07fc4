/*
 * Returns the details of one baby for the logged-in user. The BabyId parameter is parsed first. If
 * the baby belongs to another user, the request is refused with code 50019. Otherwise the details
 * are built from a picture-URL template, the LOGIN_SITE config value and the session's mds.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;
using System;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 获取宝贝详情
    /// </summary>
    [Raldatro.Application.Api.VerifyAttribute.VerifyAuth(true)]
    public class GetBabyInfo : ResponseOutput
    {
        /// <summary>
        /// method name
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetBabyInfo;
            }
        }

        /// <summary>
        /// This format template has three slots, for a site, a file name and an mds value.
        /// GetBabyInfo receives it together with site and mds.
        /// </summary>
        string PicUrl = "{0}/GetDateServices.asmx/GetDate?method=DownGuanAiBaoBabyPic&filename={1}&mds={2}";

        /// <summary>
        /// Handle Request
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            var mds = LogingSession.mds;
            Guid LogiID = LogingSession.id;
            string site = XMLSystem.XMLAPI.confings("LOGIN_SITE");
            // Guid.Parse throws when BabyId is missing or is not a GUID, so bad input never
            // reaches the ownership check.
            Guid BabyId = Guid.Parse(GetParameters("BabyId"));
            GpsBasicsBll.GuanAiBao.BabyInfo bll = new GpsBasicsBll.GuanAiBao.BabyInfo();
            if (bll.IsOthersBaby(BabyId, LogiID))
                return Response.Fail(lang("loginCk"), 50019);
            LocationService.Dtos.UserSort.BabyInfoDto res = bll.GetBabyInfo(BabyId, PicUrl, site, mds);
            return Response.Success(res);
        }

    }
}
