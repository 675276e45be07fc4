/*
 * Returns user and GPS info for a comma-separated list of macids in the requested map type, using
 * TrackManage; the class carries VerifyAuth(false).
 */
using Raldatro.GpsBasicsBll;
using Raldatro.Application.Api.VerifyAttribute;
using System;
using Raldatro.LocationService.Dtos.ErrEnumDto;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// gps指令查询_前台用户
    /// </summary>
    [VerifyAuth(false)]
    public class GetGpsInfoByMacsUtc : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetGpsInfoByMacsUtc; }
        }

        protected override object HandleRequest()
        {
            try
            {
                string mapType = GetParameters("mapType");
                string[] macids = GetParameters("macids").Split(new char[] { ',' });

                TrackManage bll = new TrackManage();

                // The language argument is fixed at "cn" here rather than taken from a session.
                object obj= bll .GetUserAndGPSInfoUtcByMacids(mapType, macids, "cn");
                return Response.Success("", obj);
            }
            catch (Exception ex)
            {
                // Any exception thrown during parsing or lookup is returned as a failure that
                // carries the exception message and code 500.
                return Response.Fail(ex.Message, 500);
            }
        }
    }
}
