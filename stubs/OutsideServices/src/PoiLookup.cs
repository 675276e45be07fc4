// Stand-in for the address lookup server (setting PoiServerUrl): no map data is kept here, so the
// address of a point is the plain text of its coordinates, e.g. "22.543100N, 114.057900E".
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace OutsideServices
{
    public class PoiLookup
    {
        /// <summary>GET poi?lat=..&amp;lon=..[&amp;map=..]: the address text of one point.</summary>
        public Answer Single(NameValueCollection query)
        {
            double lat, lon;
            if (!TryPoint(query["lat"], query["lon"], out lat, out lon))
                return new Answer(400, "text/plain", "lat and lon are required");
            return new Answer(200, "text/plain", Address(lat, lon));
        }

        /// <summary>POST poi/list with latLons={"key":{"lat":..,"lon":..},...}: the address text by key.</summary>
        public Answer List(string body)
        {
            var form = body.StartsWith("latLons=") ? body.Substring("latLons=".Length) : null;
            if (form == null)
                return new Answer(400, "text/plain", "latLons is required");
            JObject points;
            try { points = JObject.Parse(form.TrimStart().StartsWith("{") ? form : HttpUtility.UrlDecode(form)); }
            catch (Exception) { return new Answer(400, "text/plain", "latLons is required"); }
            var result = new Dictionary<string, string>();
            foreach (var point in points.Properties())
            {
                var value = point.Value as JObject;
                double lat, lon;
                if (value != null && TryPoint((string)value.GetValue("lat", StringComparison.OrdinalIgnoreCase),
                        (string)value.GetValue("lon", StringComparison.OrdinalIgnoreCase), out lat, out lon))
                    result[point.Name] = Address(lat, lon);
            }
            return new Answer(200, "application/json", JsonConvert.SerializeObject(result));
        }

        private static bool TryPoint(string latText, string lonText, out double lat, out double lon)
        {
            lon = 0;
            return double.TryParse(latText, NumberStyles.Float, CultureInfo.InvariantCulture, out lat)
                && double.TryParse(lonText, NumberStyles.Float, CultureInfo.InvariantCulture, out lon)
                && Math.Abs(lat) <= 90 && Math.Abs(lon) <= 180;
        }

        private static string Address(double lat, double lon)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0:0.000000}{1}, {2:0.000000}{3}",
                Math.Abs(lat), lat < 0 ? "S" : "N", Math.Abs(lon), lon < 0 ? "W" : "E");
        }
    }
}
