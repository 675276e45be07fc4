/*
 * Parses the four viewport bounds, the map type and the sort id into a LatAndLngDto. It queries
 * SelectLatLngBymacidBll with the session language and returns the total and rows as a plain
 * object, or a 500 failure when the query yields null.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.FormatOutput.Data;
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;
    using Raldatro.LocationService.Dtos.UserInfo;
    using System;
    using System.Linq;

    [VerifyAuth(true)]
    /// <summary>
    /// 获取地图范围内的gpsuser
    /// </summary>
    public class selectLatLngBymacid : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.selectLatLngBymacid; }
        }

        protected override object HandleRequest()
        {
            SelectLatLngBymacidBll bll = new SelectLatLngBymacidBll();
            var latAndLngDto = new LatAndLngDto();
            // Each bound must parse as a double or double.Parse throws. The order of the bounds is
            // not checked here.
            latAndLngDto.maxlat = double.Parse(GetParameters("maxlat"));
            latAndLngDto.maxlng = double.Parse(GetParameters("maxlng"));
            latAndLngDto.minlat = double.Parse(GetParameters("minlat"));
            latAndLngDto.minlng = double.Parse(GetParameters("minlng"));
            latAndLngDto.mapType = GetParameters("mapType");
            latAndLngDto.sortid = new Guid(GetParameters("sortid"));
            string lang = LogingSession.language;
            var res = bll.SelectLatLngBymacid(latAndLngDto, lang);
            if (res != null)
            {
                // Rows is copied into an array for the response, alongside the total that the
                // business result reports.
                return new { total = res.total, rows = res.Rows.ToArray() };
            }
            return Response.Fail("", 500);
        }
    }
}
