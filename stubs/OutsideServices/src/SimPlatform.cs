// Stand-in for the carriers' SIM-card platform (the Server of a SIM supplier): no card is known to it,
// so card queries answer 404; text messages to a card are kept and accepted, and have no reply yet.
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.Web;

namespace OutsideServices
{
    public class SimPlatform
    {
        /// <summary>The text messages sent, as (card, content).</summary>
        public ConcurrentQueue<string[]> Messages { get; } = new ConcurrentQueue<string[]>();

        public Answer Handle(string method, string path, NameValueCollection query, string body)
        {
            var parts = path.Trim('/').Split('/');
            if (string.IsNullOrEmpty(query["account"]))
                return new Answer(401, "text/plain", "account is missing");
            if (parts.Length == 3 && parts[2] == "sms")
            {
                if (method == "POST")
                {
                    Messages.Enqueue(new[] { HttpUtility.UrlDecode(parts[1]), HttpUtility.ParseQueryString(body)["content"] });
                    return new Answer(200, "application/json", "{\"success\":true}");
                }
                return new Answer(200, "application/json", "{\"Content\":null,\"IsStateReport\":false}");
            }
            return new Answer(404, "text/plain", "no such card");
        }
    }
}
