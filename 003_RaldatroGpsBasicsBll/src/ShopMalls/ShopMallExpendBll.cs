using System;

namespace Raldatro.GpsBasicsBll.ShopMalls
{
    public class ShopMallExpendBll
    {
        public string Expend(Guid wareId, int count, string appId, Guid accountId, string userHost, string callbackUrl, string data, int index = -1)
        {
            var service = new RequestService();
            // index defaults to -1. The callback and data values are escaped with Uri.EscapeDataString,
            // so characters such as '&', '=' and '#' are percent-encoded within them.
            // A null callbackUrl or data throws.
            return service.GetRequestService<string>(string.Format("/Api/Expend/{0}?index={1}&count={2}&appId={3}&accountId={4}&userHost={5}&callback={6}&data={7}", wareId, index, count, appId, accountId, userHost, Uri.EscapeDataString(callbackUrl), Uri.EscapeDataString(data)));
        }
    }
}
