/*
 * Returns the selectable items from GetSelectItemBll as an array; no request parameter reaches the
 * query.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using System.Linq;

namespace Raldatro.Application.Api.user4Sinfo
{
    [VerifyAuth(true)]
    public class getSelectItem : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getSelectItem; }
        }

        protected override object HandleRequest()
        {
            var callback = GetParameters("callback");
            var itemBll = new GetSelectItemBll();
            var getitem = itemBll.GetSelectItimInfo();
            // An empty source becomes an empty array, while a null one would make ToArray throw
            // ArgumentNullException.
            return getitem.ToArray();
        }
    }
}
