using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Raldatro.LocationService.Infrastructure
{
    /// <summary>
    /// Conversions that the services share: times as Unix milliseconds (UTC), JSON, enums.
    /// </summary>
    public static class Extend
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Stored times (GpsTime, AddTime, ...) come in seconds or in milliseconds; values above
        /// this are milliseconds.
        /// </summary>
        private const long MaxSeconds = 19999999999;

        /// <summary>Milliseconds since 1970-01-01 UTC. A local time is converted to UTC first.</summary>
        public static long GetTime(this DateTime time)
        {
            if (time.Kind == DateTimeKind.Local)
                time = time.ToUniversalTime();
            return (time.Ticks - Epoch.Ticks) / TimeSpan.TicksPerMillisecond;
        }

        /// <summary>As GetTime; no time gives 0.</summary>
        public static long GetTime(this DateTime? time)
        {
            return time.HasValue ? time.Value.GetTime() : 0;
        }

        /// <summary>The UTC time of a count of milliseconds since 1970-01-01 UTC.</summary>
        public static DateTime GetDateTime(this long time)
        {
            return Epoch.AddTicks(time * TimeSpan.TicksPerMillisecond);
        }

        /// <summary>
        /// A time sent as text: milliseconds since 1970-01-01 UTC, or else a date that DateTime
        /// reads.
        /// </summary>
        public static DateTime GetDateTime(this string time)
        {
            long value;
            if (long.TryParse(time, out value))
                return value.GetDateTime();
            return DateTime.Parse(time);
        }

        /// <summary>The UTC time of a stored time, in milliseconds or in seconds.</summary>
        public static DateTime GetTimeOrSeconds(this long time)
        {
            return (time > MaxSeconds ? time : time * 1000).GetDateTime();
        }

        /// <summary>
        /// Whether a stored time (in milliseconds or in seconds) lies within min..max (milliseconds,
        /// as GetTime gives), both ends included.
        /// </summary>
        public static bool IsLegalTime(this long time, long min, long max)
        {
            var ms = time > MaxSeconds ? time : time * 1000;
            return ms >= min && ms <= max;
        }

        /// <summary>The text trimmed; null gives an empty string.</summary>
        public static string TrimNull(this string value)
        {
            return value == null ? string.Empty : value.Trim();
        }

        /// <summary>
        /// Whether a password is strong: at least 8 characters, with both letters and digits.
        /// </summary>
        public static bool MathPwd(this string password)
        {
            if (password == null || password.Length < 8)
                return false;
            bool letter = false, digit = false;
            foreach (var c in password)
            {
                if (char.IsLetter(c))
                    letter = true;
                else if (char.IsDigit(c))
                    digit = true;
            }
            return letter && digit;
        }

        /// <summary>Whether the text holds a Chinese character (CJK unified ideograph).</summary>
        public static bool HasChinese(this string value)
        {
            foreach (var c in value)
            {
                if (c >= '\u4e00' && c <= '\u9fff')
                    return true;
            }
            return false;
        }

        /// <summary>A new set of the items that are in both.</summary>
        public static HashSet<T> Intersection<T>(this HashSet<T> set, IEnumerable<T> other)
        {
            var both = new HashSet<T>(set, set.Comparer);
            both.IntersectWith(other);
            return both;
        }

        public static string ToJson<T>(this T obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        /// <summary>The object that the JSON text holds; no text gives the default (null).</summary>
        public static T ToObject<T>(this string json)
        {
            if (string.IsNullOrEmpty(json))
                return default(T);
            return JsonConvert.DeserializeObject<T>(json);
        }

        /// <summary>An object as it is kept in Redis, which holds it as JSON.</summary>
        public static T ToRedisObject<T>(this string value)
        {
            return value.ToObject<T>();
        }

        /// <summary>The enum value of a name or number, the name in any case.</summary>
        public static T ToEnum<T>(this string value) where T : struct
        {
            return (T)Enum.Parse(typeof(T), value, true);
        }

        /// <summary>
        /// Converts a request parameter's text to a property's type: enums by name or number,
        /// Guid, DateTime (as GetDateTime reads it), simple values by Convert, anything else as JSON.
        /// </summary>
        public static object FromString(Type type, string value)
        {
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (target == typeof(string)) return value;
            if (target.IsEnum) return Enum.Parse(target, value, true);
            if (target == typeof(Guid)) return Guid.Parse(value);
            if (target == typeof(DateTime)) return value.GetDateTime();
            if (target.IsPrimitive || target == typeof(decimal)) return Convert.ChangeType(value, target, System.Globalization.CultureInfo.InvariantCulture);
            return Newtonsoft.Json.JsonConvert.DeserializeObject(value, type);
        }
    }
}
