namespace RaldatroKit.Lib.GPS
{
    public static class LatLonLib
    {
        /// <summary>
        /// Distance in kilometres; the same measure as MapDistance.
        /// </summary>
        public static double GetDistance(double lat1, double lng1, double lat2, double lng2)
        {
            return MapDistance.GetDistance(lat1, lng1, lat2, lng2);
        }
    }
}
