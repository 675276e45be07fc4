/*
 * Finds service providers for a location. trade, macid, lat, lng and mapType are copied into a
 * ServiceProvidersParameterDto, and the Bll's list is returned with status true and the reply 查询成功
 * (query succeeded).
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.LocationService.Dtos.UserSort;

namespace Raldatro.Application.Api.UserSort
{
    [VerifyAuth(IsExperienceAccount = true)]
    public class serviceProviders : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.serviceProviders; }
        }

        protected override object HandleRequest()
        {
            ServiceProvidersParameterDto serviceProvidersParameterDto = new ServiceProvidersParameterDto();
            ServiceProvidersBll serviceProvidersBll = new ServiceProvidersBll();
            serviceProvidersParameterDto.trade = GetParameters("trade");
            serviceProvidersParameterDto.macid = GetParameters("macid");
            serviceProvidersParameterDto.lat = System.Convert.ToDouble(GetParameters("lat"));
            serviceProvidersParameterDto.lng = System.Convert.ToDouble(GetParameters("lng"));
            serviceProvidersParameterDto.mapType = GetParameters("mapType");
            // The session language is passed along with the query parameters.
            var serviceProvidersList = serviceProvidersBll.ServiceProviders(serviceProvidersParameterDto, LogingSession.language);
            return new { status = true, reply = "查询成功", code = 0, data = serviceProvidersList };
        }
    }
}
