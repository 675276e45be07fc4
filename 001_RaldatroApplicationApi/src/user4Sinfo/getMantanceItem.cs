/*
 * Loads maintenance info for an integer mantanceId through GetMantanceItemBll and returns it
 * inside a bd<GetMantanceItemDto>.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.LocationService.Dtos.User4Sinfo;

namespace Raldatro.Application.Api.user4Sinfo
{
    [VerifyAuth(true)]
    public class getMantanceItem:ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getMantanceItem; }
        }

        protected override object HandleRequest()
        {
            // int.Parse throws FormatException on non-numeric text and OverflowException outside
            // the Int32 range, so a bad mantanceId fails before any lookup.
            var mantanceId = int.Parse(GetParameters("mantanceId"));
            var callback = GetParameters("callback");
            var mantanceItem = new GetMantanceItemBll();
            // The callback parameter is handed to the lookup unchanged.
            var fatherItem = mantanceItem.GetMantanceInfo(mantanceId, callback);
            return new bd<GetMantanceItemDto>(fatherItem);
        }
    }
}
