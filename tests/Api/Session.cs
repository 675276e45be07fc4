using System;
using Newtonsoft.Json.Linq;

namespace Raldatro.Tests.Api
{
    /// <summary>
    /// Signs in once, as the seeded top account (001's seed.json, named by AppAddAccount), through
    /// the real sign-in method; the session token (mds) is shared by the tests.
    /// </summary>
    public static class Session
    {
        public const string LoginName = "admin";
        public const string Password = "admin123";

        static readonly Lazy<JObject> Answer = new Lazy<JObject>(() =>
        {
            var answer = ApiSite.Json("loginSystem", "LoginName", LoginName, "LoginPassword", Password, "LoginType", "ENTERPRISE");
            if (string.IsNullOrEmpty((string)answer["mds"])) throw new InvalidOperationException("sign-in failed: " + answer);
            return answer;
        });

        /// <summary>The mds token of the signed-in top account.</summary>
        public static string SignIn()
        {
            return (string)Answer.Value["mds"];
        }

        /// <summary>Signs in as <paramref name="loginName"/>, a new customer under the top account (password p1); its id in <paramref name="id"/>.</summary>
        internal static string SignInNew(string loginName, out string id)
        {
            id = (string)ApiSite.Json("registerCustomer", "mds", SignIn(), "schoolID", AccountId, "loginName", loginName, "pwd", "p1", "repwd", "p1", "grade", "8", "name", loginName)["custId"];
            return (string)ApiSite.Json("loginSystem", "LoginName", loginName, "LoginPassword", "p1", "LoginType", "ENTERPRISE", "apply", "WEB")["mds"];
        }

        /// <summary>The top account's id (a GpsUserSort id, the root of the customer tree).</summary>
        public static string AccountId
        {
            get { return (string)Answer.Value["id"]; }
        }
    }
}
