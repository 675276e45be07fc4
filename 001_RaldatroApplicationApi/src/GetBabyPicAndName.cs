/*
 * Returns the download URL of the picture of the baby bound to a Macid. The Macid must first pass
 * BabyInfo.IsUser; then the baby is loaded by Macid and its BabyPic file name is placed into a
 * link on the LOGIN_SITE host. The reply carries only Url, not a name.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;
using Raldatro.GpsModel.GuanAibao;
using System;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 获取宝贝的头像
    /// </summary>
    [VerifyAttribute.VerifyAuth(true)]
    public class GetBabyPicAndName : ResponseOutput
    {
        /// <summary>
        /// method name
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetBabyPicAndName;
            }
        }

        /// <summary>
        /// Execute
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            var mds = LogingSession.mds;
            string site = XMLSystem.XMLAPI.confings("LOGIN_SITE");
            String Macid = GetParameters("Macid");


            // Distinct messages separate the two failures: "nomacid" when IsUser rejects the
            // Macid, and "nobabyequlsmacid" when no baby is bound to it.
            if (!new BabyInfo().IsUser(Macid))
                return Response.Fail("nomacid", 500);
           
            Baby r = new BabyInfo().GetBabyByMacid(Macid);
            if (r == null)
            {
                return Response.Fail("nobabyequlsmacid", 500);
            }
            // Example: site S, BabyPic p.jpg and mds m give S +
            // "/GetDateServices.asmx/GetDate?method=DownGuanAiBaoBabyPic&filename=p.jpg&mds=m". An
            // empty BabyPic gives "".
            string url = string.IsNullOrEmpty(r.BabyPic) ? "" : site + "/GetDateServices.asmx/GetDate?method=DownGuanAiBaoBabyPic&filename=" + r.BabyPic + "&mds=" + mds;

            return Response.Success("", new { Url = url });

        }
    }
}
