/*
 * Saves an uploaded head picture for the logged-in enterprise account and returns a download URL
 * for it. The fileData upload goes to RaldatroSettingCustHeadBll under the session id. Any error
 * code other than success becomes an internal-server-error failure.
 */
using System.Net;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel.Responses;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Dtos.OtherConfig;
using Raldatro.XMLSystem;
using Raldatro.Framework.Log;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 企业工作台设置头像
    /// </summary>
      [VerifyAuth(true)]
    public class RaldatroSettingCustHead : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.RaldatroSettingCustHead; }
        }
        protected override object HandleRequest()
        {
            ParametFileData Parameters = GetFile("fileData");
            SettingPictureDto Dto = new RaldatroSettingCustHeadBll().SettingCustHead(LogingSession.id, Parameters);

            if (Dto.ErrorCode != ApiErrDto.Success) return Response.Fail("", System.Net.HttpStatusCode.InternalServerError);

            // The URL joins the LOGIN_SITE setting with the stored file name and the session's mds
            // value. An empty file name yields an empty url instead of a link without a file.
            var ipSet = XMLAPI.confings("LOGIN_SITE");
            return Response.Success("", new
                                {
                                    url = string.IsNullOrEmpty(Dto.FileName) ? "" : ipSet + "/GetDateServices.asmx/GetDate?method=DownGuanAiBaoUserPic&fileName=" + Dto.FileName + "&mds=" + LogingSession.mds
                                });
        }
    }
}
