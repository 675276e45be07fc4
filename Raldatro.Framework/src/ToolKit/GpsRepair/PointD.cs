namespace Raldatro.Framework.ToolKit.GpsRepair
{
    /// <summary>
    /// A point on the map in degrees.
    /// </summary>
    public class PointD
    {
        public PointD(double longitude, double latitude)
        {
            Longitude = longitude;
            Latitude = latitude;
        }

        public double Longitude { get; set; }
        public double Latitude { get; set; }
    }
}
