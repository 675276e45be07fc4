/*
 * Sets a maintenance item and its type for a customer through SetMantanceItemBll and returns the
 * resulting sequence as an array.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using System.Linq;

namespace Raldatro.Application.Api.user4Sinfo
{
    [VerifyAuth(true)]
    public class setMantanceItem : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.setMantanceItem; }
        }

        protected override object HandleRequest()
        {
            // Only custid is converted; mantanceItem and itemType reach SetMantanceInfo as the raw
            // strings received.
            var custid = int.Parse(GetParameters("custid"));
            var mantanceItem = GetParameters("mantanceItem");
            var itemType = GetParameters("itemType");
            var mantanceBll = new SetMantanceItemBll();
            var setMantance = mantanceBll.SetMantanceInfo(custid, mantanceItem, itemType);
            return setMantance.ToArray();
        }
    }
}
