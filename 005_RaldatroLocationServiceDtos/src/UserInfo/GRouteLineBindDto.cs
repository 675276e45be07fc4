/*
 * Holds route-line data. GRouteLineDto describes one route with its RoutePoint list and its start
 * and end radii, GRouteLineBindDto reports how a batch of terminals bound to a route fared, and
 * LineBindInformationDto names one bound terminal.
 */
using Raldatro.FastTransaction.Data;
using Raldatro.GpsModel.Route;
using System;
using System.Collections.Generic;
namespace Raldatro.LocationService.Dtos.UserInfo
{
    public class GRouteLineDto
    {
        public System.Guid Id { set; get; }
        public string Name { set; get; }
        public int OverSpeed { set; get; }
        public int AlarmType { set; get; }
        public int Mil { set; get; }
        /// <summary>
        /// The type does not create this list, so Data is null until a caller assigns one.
        /// </summary>
        public List<RoutePoint> Data { set; get; }
        public string Remark { set; get; }
        /// <summary>
        /// 起点半径
        /// </summary>
        public int StartRadiu { get; set; }
        /// <summary>
        /// 终点半径
        /// </summary>
        public int EndRadiu { get; set; }
    }
    /// <summary>
    /// FailList also starts null. The counts and the list are set independently: for example, 10
    /// submitted and 7 bound would leave 3 terminals to list, but nothing here enforces that.
    /// </summary>
    public class GRouteLineBindDto
    {
        /// <summary>
        /// 失败原因
        /// </summary>
        public string ErrorMessage { set; get; }
        /// <summary>
        /// 总共提交
        /// </summary>
        public int TotalNumber { set; get; }
        /// <summary>
        /// 总共绑定
        /// </summary>
        public int SuccessNumber { set; get; }
        /// <summary>
        /// 失败的终端(终端已经绑定过了)
        /// </summary>
        public List<string> FailList { set; get; }
    }
    public class LineBindInformationDto
    {
        public Guid Id { set; get; }
        /// <summary>
        /// 终端帐号
        /// </summary>
        public string MacId { set; get; }
        /// <summary>
        /// 车牌
        /// </summary>
        public string PlateNumber { set; get; }
    }
}
