/*
 * Answers the GetCustomTreeById API method. The required "id" parameter is parsed as the root
 * Guid, and the tree that the business layer returns for it is sent back as an array.
 */
using Raldatro.GpsBasicsBll.UserSort;
using System;
using System.Linq;
using System.Web;

namespace Raldatro.Application.Api
{
    [VerifyAttribute.VerifyAuth(true)]
    [VerifyAttribute.VerifyCompanyOperation("id")]
    class GetCustomTreeById : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetCustomTreeById; }
        }

        protected override object HandleRequest()
        {
            var sortid = LogingSession.id;
            // The Guid constructor throws if id is missing or malformed.
            Guid rootid = new Guid(GetParameters("id"));
            GetCustomTreeByIdBll bll = new GetCustomTreeByIdBll();
            return Response.Success(bll.Get(rootid).ToArray());
        }
    }
}
