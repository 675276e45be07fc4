/*
 * Extension helpers for the mall client: signing request headers, SHA-256 hex hashing, millisecond
 * time conversion and URI escaping.
 */
using Raldatro.LocationService.Infrastructure;
using System;
using System.Security.Cryptography;
using System.Text;

namespace Raldatro.GpsBasicsBll.ShopMalls
{
    public static class Extends
    {
        public static void AddSignToHeaders(this System.Net.Http.HttpClient source, string path)
        {
            // The same millisecond value from GetTime goes into the signature and into the
            // api-time header.
            var time = GetTime(System.DateTime.Now);
            //add api key and sign to headers
            ApiChecker checker = new ApiChecker(Config.QuickKey);
            // Headers are added to DefaultRequestHeaders, so each client should be signed only
            // once; RequestService uses a new client per request.
            source.DefaultRequestHeaders.Add("api-sign", checker.Create(path, time));
            source.DefaultRequestHeaders.Add("api-time", time.ToString());
        }

        public static string HashSHA256(this string source)
        {
            if (source == null) return null;

            var sha256 = new SHA256CryptoServiceProvider();
            // ASCII encoding turns non-ASCII characters into '?', and the result is 64 uppercase
            // hex characters without dashes.
            var byteValue = sha256.ComputeHash(Encoding.ASCII.GetBytes(source));
            return BitConverter.ToString(byteValue).Replace("-", "");
        }

        public static DateTime GetTime(this long source)
        {
            // Inverse of the method below: milliseconds times 10000 ticks plus a fixed tick
            // offset, marked as UTC.
            return DateTime.SpecifyKind(new DateTime(source * 10000 + 621355968000000000), DateTimeKind.Utc);
        }

        public static long GetTime(this DateTime source)
        {
            // Integer division drops any sub-millisecond ticks.
            return (source.Ticks - 621355968000000000) / 10000;
        }

        public static string EscapeUriString(this string data)
        {
            return Uri.EscapeUriString(data);
        }
    }
}
