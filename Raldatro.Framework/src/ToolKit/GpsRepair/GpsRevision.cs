using System;

namespace Raldatro.Framework.ToolKit.GpsRepair
{
    /// <summary>
    /// Converts between the GPS's WGS-84 coordinates and those of a map: "BAIDU" (BD-09) and
    /// "GOOGLE"/"GOOGLECN" (GCJ-02, the offset that maps of mainland China use; points outside
    /// China are left as they are). Other map types take WGS-84 unchanged.
    /// </summary>
    public static class GpsRevision
    {
        private const double A = 6378245.0;
        private const double Ee = 0.00669342162296594323;
        private const double XPi = Math.PI * 3000.0 / 180.0;

        /// <summary>WGS-84 to the map's coordinates.</summary>
        public static PointD LatLongToMars(double lon, double lat, string mapType)
        {
            switch (Kind(mapType))
            {
                case 2:
                    return GcjToBd(WgsToGcj(new PointD(lon, lat)));
                case 1:
                    return WgsToGcj(new PointD(lon, lat));
                default:
                    return new PointD(lon, lat);
            }
        }

        /// <summary>The map's coordinates to WGS-84.</summary>
        public static PointD MarsToLatLong(double lon, double lat, string mapType)
        {
            switch (Kind(mapType))
            {
                case 2:
                    return GcjToWgs(BdToGcj(new PointD(lon, lat)));
                case 1:
                    return GcjToWgs(new PointD(lon, lat));
                default:
                    return new PointD(lon, lat);
            }
        }

        private static int Kind(string mapType)
        {
            switch ((mapType ?? "").ToUpperInvariant())
            {
                case "BAIDU":
                    return 2;
                case "GOOGLE":
                case "GOOGLECN":
                    return 1;
                default:
                    return 0;
            }
        }

        private static bool OutOfChina(PointD p)
        {
            return p.Longitude < 72.004 || p.Longitude > 137.8347 || p.Latitude < 0.8293 || p.Latitude > 55.8271;
        }

        private static PointD WgsToGcj(PointD p)
        {
            if (OutOfChina(p))
                return new PointD(p.Longitude, p.Latitude);
            double x = p.Longitude - 105.0, y = p.Latitude - 35.0;
            double dLat = -100.0 + 2.0 * x + 3.0 * y + 0.2 * y * y + 0.1 * x * y + 0.2 * Math.Sqrt(Math.Abs(x))
                + (20.0 * Math.Sin(6.0 * x * Math.PI) + 20.0 * Math.Sin(2.0 * x * Math.PI)) * 2.0 / 3.0
                + (20.0 * Math.Sin(y * Math.PI) + 40.0 * Math.Sin(y / 3.0 * Math.PI)) * 2.0 / 3.0
                + (160.0 * Math.Sin(y / 12.0 * Math.PI) + 320 * Math.Sin(y * Math.PI / 30.0)) * 2.0 / 3.0;
            double dLon = 300.0 + x + 2.0 * y + 0.1 * x * x + 0.1 * x * y + 0.1 * Math.Sqrt(Math.Abs(x))
                + (20.0 * Math.Sin(6.0 * x * Math.PI) + 20.0 * Math.Sin(2.0 * x * Math.PI)) * 2.0 / 3.0
                + (20.0 * Math.Sin(x * Math.PI) + 40.0 * Math.Sin(x / 3.0 * Math.PI)) * 2.0 / 3.0
                + (150.0 * Math.Sin(x / 12.0 * Math.PI) + 300.0 * Math.Sin(x / 30.0 * Math.PI)) * 2.0 / 3.0;
            double radLat = p.Latitude / 180.0 * Math.PI;
            double magic = 1 - Ee * Math.Sin(radLat) * Math.Sin(radLat);
            double sqrtMagic = Math.Sqrt(magic);
            dLat = dLat * 180.0 / (A * (1 - Ee) / (magic * sqrtMagic) * Math.PI);
            dLon = dLon * 180.0 / (A / sqrtMagic * Math.Cos(radLat) * Math.PI);
            return new PointD(p.Longitude + dLon, p.Latitude + dLat);
        }

        /// <summary>The inverse of WgsToGcj, found by refining a guess until it maps back.</summary>
        private static PointD GcjToWgs(PointD p)
        {
            var guess = new PointD(p.Longitude, p.Latitude);
            for (int i = 0; i < 10; i++)
            {
                var back = WgsToGcj(guess);
                double dLon = p.Longitude - back.Longitude, dLat = p.Latitude - back.Latitude;
                guess = new PointD(guess.Longitude + dLon, guess.Latitude + dLat);
                if (Math.Abs(dLon) < 1e-9 && Math.Abs(dLat) < 1e-9)
                    break;
            }
            return guess;
        }

        private static PointD GcjToBd(PointD p)
        {
            double x = p.Longitude, y = p.Latitude;
            double z = Math.Sqrt(x * x + y * y) + 0.00002 * Math.Sin(y * XPi);
            double theta = Math.Atan2(y, x) + 0.000003 * Math.Cos(x * XPi);
            return new PointD(z * Math.Cos(theta) + 0.0065, z * Math.Sin(theta) + 0.006);
        }

        private static PointD BdToGcj(PointD p)
        {
            double x = p.Longitude - 0.0065, y = p.Latitude - 0.006;
            double z = Math.Sqrt(x * x + y * y) - 0.00002 * Math.Sin(y * XPi);
            double theta = Math.Atan2(y, x) - 0.000003 * Math.Cos(x * XPi);
            return new PointD(z * Math.Cos(theta), z * Math.Sin(theta));
        }
    }
}
