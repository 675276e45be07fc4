/*
 * Returns the selectable models from GetSelectModlesBll as an array; no request parameter reaches
 * the query.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using System.Linq;

namespace Raldatro.Application.Api.user4Sinfo
{
    [VerifyAuth(true)]
    public class getSelectModles : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getSelectModles; }
        }

        protected override object HandleRequest()
        {
            var callback = GetParameters("callback");
            var modlesBll = new GetSelectModlesBll();
            var getmodels = modlesBll.GeySelectModlesInfo();
            // If the business layer returns null, ToArray throws ArgumentNullException rather than
            // producing a failure response.
            return getmodels.ToArray();
        }
    }
}
