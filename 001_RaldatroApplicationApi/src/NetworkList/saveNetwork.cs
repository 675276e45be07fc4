/*
 * Saves a network point built from request parameters (map type, customer id, coordinates, name,
 * radius and type) through SaveNetworkBll, using the session language.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.NetworkList;
using Raldatro.LocationService.Dtos.NetworkListDtos;
namespace Raldatro.Application.Api.NetworkList
{
      [VerifyAuth(true)]
    public class saveNetwork:ResponseOutput
    {
          public override MethodEnum Method
          {
              get { return MethodEnum.saveNetwork; }
          }
        protected override object HandleRequest()
        {
            SaveNetworkBll saveNetwork = new SaveNetworkBll();
            SaveNetwork saveNet = new SaveNetwork();
            saveNet.mapType = GetParameters("mapType");
            // custid, lat, lng, radius and networkType are all required; a missing or malformed
            // value makes the parse throw before anything is saved.
            saveNet.custid = int.Parse(GetParameters("custid"));
            saveNet.lat = double.Parse(GetParameters("lat"));
            saveNet.lng = double.Parse(GetParameters("lng"));
            saveNet.networkName = GetParameters("networkName");
            saveNet.radius = int.Parse(GetParameters("radius"));
            saveNet.networkType = int.Parse(GetParameters("networkType"));
            if (saveNetwork.SaveNetwork(saveNet,this.LogingSession.language))
            {
                // The handler returns a bare boolean rather than a Response object.
                return true;
            }
            return false;
        }
    }
}
