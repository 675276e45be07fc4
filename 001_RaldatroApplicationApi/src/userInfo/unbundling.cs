/*
 * Passes the macid and a fence id to UnbundlingBll.Unbundling. The resulting UnbundlingDto is
 * returned in a success response, or a 500 failure when it is null.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.FormatOutput.Data;
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;
    using Raldatro.LocationService.Dtos.UserInfo;
    using System;

    [VerifyAuth(true)]
    public class unbundling : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.unbundling; }
        }

        protected override object HandleRequest()
        {
            UnbundlingBll UnbundlingBll = new UnbundlingBll();
            string macid = GetParameters("macid");
            // A fenceID of "0" becomes Guid.Empty. Any other value must be a valid GUID, otherwise
            // new Guid throws before the business call.
            Guid fenceID = GetParameters("fenceID") == "0" ? Guid.Empty : new Guid(GetParameters("fenceID"));
            UnbundlingDto dto = UnbundlingBll.Unbundling(macid, fenceID);
            if (dto != null)
                return Response.Success("", dto);
            else
                return Response.Fail("", 500);

        }
    }
}
