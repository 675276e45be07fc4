// Stand-in for the app push service (setting APP_PUSH_URL_APK). No app keeps a connection to it,
// so every receiver is offline: the message is kept and the answer says 离线 (offline).
using System.Collections.Concurrent;
using System.Collections.Specialized;

namespace OutsideServices
{
    public class AppPush
    {
        /// <summary>The push requests received, as their query strings.</summary>
        public ConcurrentQueue<NameValueCollection> Received { get; } = new ConcurrentQueue<NameValueCollection>();

        public Answer Handle(NameValueCollection query)
        {
            Received.Enqueue(new NameValueCollection(query));
            return new Answer(200, "text/plain", "离线");
        }
    }
}
