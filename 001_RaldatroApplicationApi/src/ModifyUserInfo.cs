/*
 * Updates the logged-in account's user name and picture, then returns a download URL for the
 * stored picture.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;
using Raldatro.GpsModel.Responses;
using Raldatro.XMLSystem;
using System;

namespace Raldatro.Application.Api
{
    [VerifyAttribute.VerifyAuth(true)]
    public class ModifyUserInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.ModifyUserInfo; }
        }

        protected override object HandleRequest()
        {
            string mds = LogingSession.mds;
            Guid id = LogingSession.id;

            string url = XMLAPI.confings("LOGIN_SITE");
            UserInfo bll = new UserInfo();

            string name = GetParameters("UserName");
            Guid Id = Guid.Parse(GetParameters("Id"));

            ParametFileData file = GetFile("FileData");

            // The record to update is found from the session's account id, not from a request
            // value.
            bll.Update(file, name, bll.GetByAccountId(id).Id);

            // The record is read again after Update so the URL carries the new picture file name.
            // With no picture, Head is an empty string.
            string fileName = bll.GetByAccountId(id).UserPic;
            string path = string.IsNullOrEmpty(fileName) ? "" : (url + "/GetDateServices.asmx/GetDate?method=DownGuanAiBaoUserPic&fileName=" + fileName + "&mds=" + mds);
            return Response.Success("ok", new { Head = path });
        }
    }
}
