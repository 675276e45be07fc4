/*
 * Replaces the profile picture of one of the logged-in account's babies and returns a download URL
 * for it. The ownership check runs before the upload is stored, and the URL is built from a fresh
 * read of the record.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;
using Raldatro.GpsModel.Responses;
using Raldatro.XMLSystem;
using System;

namespace Raldatro.Application.Api
{
    [VerifyAttribute.VerifyAuth(true)]
    public class ModifyBabyHead : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.ModifyBabyHead; }
        }

        protected override object HandleRequest()
        {
            string mds = LogingSession.mds;
            Guid id = LogingSession.id;

            string url = XMLAPI.confings("LOGIN_SITE");

            Guid babyId = Guid.Parse(GetParameters("BabyId"));
            ParametFileData file = GetFile("FileData");
            BabyInfo bll = new BabyInfo();
            if (bll.IsOthersBaby(babyId, id))
                return Response.Fail(lang("loginCk"), 50019);
            if (bll.UpdateHead(file, babyId) < 1) return Response.Fail("", 500);

            // The baby is read again so the returned URL uses the file name that UpdateHead
            // stored. An empty name yields an empty Head rather than a URL with no file.
            string fileName = bll.Get(babyId).BabyPic;
            string Path = string.IsNullOrEmpty(fileName) ? "" : (url + "/GetDateServices.asmx/GetDate?method=DownGuanAiBaoBabyPic&filename=" + fileName + "&mds=" + mds);
            return Response.Success("", new { Head = Path });
        }
    }
}
