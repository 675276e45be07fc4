/*
 * Creates a pick-up share for the device given in macid through AddPickUpShareBll and returns the
 * new id. A null id from the business layer is reported as a failure with code 500.
 */
using Raldatro.GpsBasicsBll.WeiXin;
using System.Web;

namespace Raldatro.Application.Api.WeiXing
{
    [VerifyAttribute.VerifyAuth(true)]
    public class AddPickUpShare : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.AddPickUpShare; }
        }

        protected override object HandleRequest()
        {
            var addPickUpShareBll = new AddPickUpShareBll();
            string macid = GetParameters("macid");
            var id = addPickUpShareBll.AddPickUpShare(macid);
            if(id!=null)
                return Response.Success(new { id = id});
            return Response.Fail("", 500);
        }
    }
}
