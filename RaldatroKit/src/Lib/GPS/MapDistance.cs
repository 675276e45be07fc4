using System;

namespace RaldatroKit.Lib.GPS
{
    public static class MapDistance
    {
        private const double EarthRadiusKm = 6378.137;

        /// <summary>
        /// Great-circle distance in kilometres between two points given in degrees.
        /// </summary>
        public static double GetDistance(double lat1, double lng1, double lat2, double lng2)
        {
            double radLat1 = Rad(lat1);
            double radLat2 = Rad(lat2);
            double a = radLat1 - radLat2;
            double b = Rad(lng1) - Rad(lng2);
            double s = 2 * Math.Asin(Math.Sqrt(Math.Pow(Math.Sin(a / 2), 2)
                + Math.Cos(radLat1) * Math.Cos(radLat2) * Math.Pow(Math.Sin(b / 2), 2)));
            return s * EarthRadiusKm;
        }

        private static double Rad(double d)
        {
            return d * Math.PI / 180.0;
        }
    }
}
