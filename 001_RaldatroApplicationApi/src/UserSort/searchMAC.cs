/*
 * Looks up device details within a school by IMEI and type through SearchMAC, then returns the DTO
 * it produces.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.LocationService.Dtos.UserSort;
using System;

namespace Raldatro.Application.Api.UserSort
{
    [VerifyAuth(IsExperienceAccount = true)]
    [VerifyCompanyOperation("school_id")]
    public class searchMAC : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.searchMAC; }
        }

        protected override object HandleRequest()
        {
            Guid school_id = new Guid(GetParameters("school_id"));
            // The "imei" parameter is read into mac and passed unchanged with type.
            string mac = GetParameters("imei");
            string type = GetParameters("type");

            SearchMAC searchMAC = new SearchMAC();
            SearchMACDto searchMACDto = searchMAC.SearchMACInfo(school_id, mac, type);


            // isSuccess is always true, even when the lookup finds nothing.
            return new { isSuccess = true, data = searchMACDto };
        }
    }
}
