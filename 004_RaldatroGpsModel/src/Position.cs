namespace Raldatro.GpsModel
{
    /// <summary>
    /// GPS_Position:坐标数据对象
    /// </summary>		
    public class Position
    {
        /// <summary>
        /// type defaults to "Point". coordinates stays null until it is assigned.
        /// </summary>
        public Position()
        {
            // The pairing of a type string with a coordinates array follows the GeoJSON Point
            // shape, where the order is longitude, then latitude.
            type = "Point";
        }

        /// <summary>
        /// 类型		
        /// </summary>
        public string type { get; set; }
        /// <summary>
        /// 经纬度数组		
        /// </summary>		
        public double[] coordinates { get; set; }
    }
}
