/*
 * Splits the vehicle parameter on commas, dropping empty entries. It returns
 * GetCarLocationXBll.GetCarLocation's result for those macids under the session account as a
 * success.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;
    using Raldatro.LocationService.Dtos.UserInfo;
    using System;
    //获取车辆信息

    [VerifyAuthAttribute(true)]
    public class GetVehcileInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetVehcileInfo; }
        }

        protected override object HandleRequest()
        {
            // The account id comes from the login session, not from the request.
            Guid sortId = LogingSession.id;
            var input = GetParameters("vehicle");
            string[] macids = input.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            var lst = new GetCarLocationXBll().GetCarLocation(macids, sortId);

            return Response.Success("", lst);

        }
    }
}
