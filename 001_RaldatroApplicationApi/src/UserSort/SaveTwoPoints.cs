/*
 * Saves pledge settings for a two-point alarm. The request is bound to a SaveTwoPointsDto, then
 * the coordinates and user id are overwritten from separate parameters. TwoPledgeBll.SetPledgeInfo
 * stores the result with the session language, and the MortgagePoint operation right is required.
 */
using System;
using System.Net;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 设置两点报警
    /// </summary>
        [VerifyAuth(true)]
        [VerifyModularOperation(OperationAuthorityType.MortgagePoint)]
    public class SaveTwoPoints : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SaveTwoPoints; }
        }
        protected override object HandleRequest()
        {

            SaveTwoPointsDto dto = GetParameters<SaveTwoPointsDto>();
            // TwoLat, TwoLon and custId replace whatever binding put into Lat, Lon and UserId.
            // double.Parse reads the numbers in the current culture's format and throws on a
            // missing value.
            dto.Lat = double.Parse(GetParameters("TwoLat"));
            dto.Lon = double.Parse(GetParameters("TwoLon"));
            dto.UserId = Guid.Parse(GetParameters("custId"));
            if (!new TwoPledgeBll().SetPledgeInfo(dto, LogingSession.language)) return Response.Fail("", HttpStatusCode.InternalServerError);

            return Response.Success("");
        }
    }
}
