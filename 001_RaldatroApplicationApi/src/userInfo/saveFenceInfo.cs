/*
 * Passes user_id, mapType and shape_param, with the session user id and language, to
 * SaveFenceInfoBll.SaveFence. A false result is reported as a permission failure with code 500.
 * Success returns an OutputRow with code 200 and an empty object as its data.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.FormatOutput.Data;
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;
    using Raldatro.LocationService.Dtos.UserInfo;
    using Raldatro.LocationService.Infrastructure;
    [VerifyAuth(true)]
    public class saveFenceInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.saveFenceInfo; }
        }

        protected override object HandleRequest()
        {
            string user_id = GetParameters("user_id");
            string mapType = GetParameters("mapType");
            string option = GetParameters("option");
            string shape_param = GetParameters("shape_param");
            SaveFenceInfoBll bll = new SaveFenceInfoBll();
            bool his = bll.SaveFence(user_id, mapType, shape_param, LogingSession.id, LogingSession.language);
            if (!his)
                return Response.Fail("没有权限",500);//无权限
            return new OutputRow(true, 200, "", new object());
        }
    }
}
