namespace Raldatro.Framework.ToolKit.GPS
{
    /// <summary>
    /// Whether a point lies inside a polygon (ray casting on longitude/latitude).
    /// </summary>
    public static class PtintInPolygon
    {
        public class Point
        {
            public double Lng { get; set; }
            public double Lat { get; set; }
        }

        /// <summary>True when <paramref name="point"/> is inside the polygon whose corners are <paramref name="polygon"/>, in order.</summary>
        public static bool PtInPolygon(Point point, Point[] polygon)
        {
            bool inside = false;
            for (int i = 0, j = polygon.Length - 1; i < polygon.Length; j = i++)
            {
                var a = polygon[i];
                var b = polygon[j];
                if ((a.Lat > point.Lat) != (b.Lat > point.Lat)
                    && point.Lng < (b.Lng - a.Lng) * (point.Lat - a.Lat) / (b.Lat - a.Lat) + a.Lng)
                    inside = !inside;
            }
            return inside;
        }
    }
}
