/*
 * Deletes the pick-up share whose Guid is given in shareId through DeletePickUpShareBll, and
 * answers success or a failure with code 500 from its boolean result.
 */
using Raldatro.GpsBasicsBll.WeiXin;
using System;
using System.Web;

namespace Raldatro.Application.Api.WeiXing
{
    [VerifyAttribute.VerifyAuth(true)]
    public class DeletePickUpShare : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.DeletePickUpShare; }
        }

        protected override object HandleRequest()
        {
            var deletePickUpShareBll = new DeletePickUpShareBll();
            // new Guid throws on a missing or malformed shareId, before any delete is tried.
            Guid shareId = new Guid(GetParameters("shareId"));
            if (deletePickUpShareBll.DeletePickUpShare(shareId))
                return Response.Success("");
            return Response.Fail("", 500);
        }
    }
}
