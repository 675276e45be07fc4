/*
 * Returns the state records for a device by macid through GetGpsStateRecordsBll, as an array on
 * success. The macid goes straight to the query with no emptiness or owner check.
 */
using System.Linq;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 电量记录
    /// </summary>
    [Raldatro.Application.Api.VerifyAttribute.VerifyAuth(true)]
    public class GetGpsStateRecords : ResponseOutput
    {
        /// <summary>
        /// method name
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetGpsStateRecords;
            }
        }

        /// <summary>
        /// Handle Request
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            var gpsTracksBll = new GpsBasicsBll.GpsTracks.GetGpsStateRecordsBll();
            var macId = GetParameters("macid");
            var stateRecords = gpsTracksBll.GetStateRecords(macId);
            // A null result is a 500 failure; an empty sequence succeeds with an empty array.
            if (stateRecords != null)
                return Response.Success("", stateRecords.ToArray());
            else
                return Response.Fail("", 500);
        }
    }
}
