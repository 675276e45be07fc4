/*
 * Returns the work mode of the device given by macid, read through WorkmodeBll, as a success
 * response with no null check.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.WeiXin;
using Newtonsoft.Json.Linq;

namespace Raldatro.Application.Api.WeiXing
{
      [VerifyAuth(true)]
    public class GetWorkmodeBymacid : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetWorkmodeBymacid; }
        }

        protected override object HandleRequest()
        {
            string macid=GetParameters("macid");
            return Response.Success("",new WorkmodeBll().GetWorkmode(macid));
        }
    }
}
