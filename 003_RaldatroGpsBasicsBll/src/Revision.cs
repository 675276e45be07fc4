/*
 * Wraps GpsRevision's coordinate conversions so that a null or empty mapType means no conversion.
 * In that case the input is returned as a new PointD, longitude first.
 */
using Raldatro.Framework.ToolKit;
using Raldatro.Framework.ToolKit.GpsRepair;
namespace Raldatro.GpsBasicsBll
{
    public class Revision
    {

        #region GPS坐标转换修正

        /// <summary>
        /// 坐标转换修正反向
        /// </summary>
        /// <param name="lon"></param>
        /// <param name="lat"></param>
        /// <param name="mapType"></param>
        /// <param name="language"></param>
        public static PointD LatLongToMars(double lon, double lat, string mapType, string language)
        {
            if (string.IsNullOrEmpty(mapType))
                return new PointD(lon, lat);
            else
                return GpsRevision.LatLongToMars(lon, lat, mapType);
        }

        /// <summary>
        /// 坐标转换修正正向
        /// </summary>
        /// <param name="lon"></param>
        /// <param name="lat"></param>
        /// <param name="mapType"></param>
        /// <param name="language"></param>
        public static PointD MarsToLatLong(double lon, double lat, string mapType, string language)
        {
            // This is the inverse of LatLongToMars. NewManage calls it before storing a point, so
            // stored points hold this method's output.
            if (string.IsNullOrEmpty(mapType))
                return new PointD(lon, lat);
            else
                return GpsRevision.MarsToLatLong(lon, lat, mapType);
        }
        #endregion
    }
}
