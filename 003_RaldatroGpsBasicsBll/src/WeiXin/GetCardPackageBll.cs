/*
 * Queries an external card service for a SIM card's package and binding state, and turns the JSON
 * text into DTOs. The service's base address comes from the CardServiceUrl app setting. Both calls
 * use a Visitor with a timeout of 3000 and append the ICCID to a fixed path.
 */
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationExpandService.Address.Web;
using Raldatro.LocationService.Dtos.WeiXinDtos;
using Raldatro.LocationService.Dtos.SIMDtos;

namespace Raldatro.GpsBasicsBll.WeiXin
{
    public class GetCardPackageBll
    {
        /// <summary>
        /// 获取套餐
        /// </summary>
        /// <param name="iccid">iccid</param>
        /// <returns></returns>
        public GetCardPackageDto GetCardPackage(string iccid)
        {
            string json = "";
            using (Visitor visitor = new Visitor())
            {
                visitor.Timeout = 3000;
                // The ICCID fills the {0} slot; for example, an ICCID of 123 gives CardServiceUrl
                // + "/api/CardPackage/123".
                visitor.Get(string.Format(System.Configuration.ConfigurationManager.AppSettings["CardServiceUrl"] + "/api/CardPackage/{0}", iccid));
                // The raw response is wrapped as the value of a data member, so a reply such as
                // [x] becomes {"data":[x]} before it is mapped onto GetCardPackageDto.
                json = "{\"data\":" + visitor.GetText() + "}";
            }

            GetCardPackageDto dto = json.ToObject<GetCardPackageDto>();
            return dto;
        }
        /// <summary>
        /// 获取SIM状态接口
        /// </summary>
        /// <param name="ICCID"></param>
        /// <returns></returns>
        public CardStateModelDto GetSimInfo(string ICCID)
        {
            //查询服务端接口
            string Json = "";
            using (Visitor v = new Visitor())
            {
                v.Timeout = 3000;
                v.Get(string.Format(System.Configuration.ConfigurationManager.AppSettings["CardServiceUrl"] + "/api/BindCard/{0}", ICCID));
                Json = v.GetText();
            }
            // Unlike the package call, this response is deserialized as received, without
            // wrapping.
            var Dto = Json.ToObject<CardStateModelDto>();
            return Dto;
        }
    }
}
