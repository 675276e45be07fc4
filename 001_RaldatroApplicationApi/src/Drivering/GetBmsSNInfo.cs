/*
 * Passes the Macid and Key request parameters to BMSSNInfobll.BmsSNInfos and returns the result as
 * success data. Note that the key is read as capitalized Macid here.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Drivering;

namespace Raldatro.Application.Api.Drivering
{
    /// <summary>
    /// 电池校验码
    /// </summary>
    [VerifyAuth(true)]
    public class GetBmsSNInfo : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.GetBmsSNInfo;

        protected override object HandleRequest()
        {

            string macid = GetParameters("Macid");
            string Key = GetParameters("Key");

            return Response.Success("", new BMSSNInfobll().BmsSNInfos(macid, Key));
        }
    }
}
