using System;
using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.report
{
    /// <summary>
    /// The ACC state is carried twice, as AccState text and as AccStateInt (0 off, 1 on), and
    /// duration twice, as text and as DurationInt minutes; producers must set both of each pair.
    /// </summary>
    public class AccReportDto
    {
        /// <summary>
        /// 编号
        /// </summary>
        public int NumberId { get; set; }
        /// <summary>
        /// 终端号
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// ACC状态
        /// </summary>
        public string AccState { get; set; }
        /// <summary>
        /// ACC状态（0：ACC关 1：ACC开）
        /// </summary>
        public int AccStateInt { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        public string StartTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public string EndTime { get; set; }
        /// <summary>
        /// 持续时长
        /// </summary>
        public string Duration { get; set; }
        /// <summary>
        /// 持续时长 分钟
        /// </summary>
        public int DurationInt { get; set; }
        /// <summary>
        /// These hold the start and end as long values, alongside the StartTime and EndTime
        /// strings.
        /// </summary>
        public long beginDateL { get; set; }

        public long endDateL { get; set; }
    }
    /// <summary>
    /// The misspelled tatalTime and tatalMil are the serialized names. rows is null unless set.
    /// </summary>
    public class ACCMileageMaxDto
    {
        /// <summary>
        /// acc开的总时间
        /// </summary>
        public long tatalTime { get; set; }
        /// <summary>
        /// 总里程 
        /// </summary>
        public double tatalMil { get; set; }

        /// <summary>
        /// 行程数据
        /// </summary>
        public List<ACCMileageDto> rows { get; set; }
    }

    /// <summary>
    /// The on and off times are longs, and the start and end positions are carried both as raw
    /// coordinates and as StartPoint/EndPoint text.
    /// </summary>
    public class ACCMileageDto
    {
        /// <summary>
        /// 编号
        /// </summary>
        public int NumberId { get; set; }

        /// <summary>
        /// ACC开时间
        /// </summary>
        public long AccOnTime { get; set; }

        /// <summary>
        /// ACC关时间
        /// </summary>
        public long AccOffTime { get; set; }

        /// <summary>
        /// 持续里程
        /// </summary>
        public double AccMileage { get; set; }
        /// <summary>
        /// 行驶时间
        /// </summary>
        public string Duration { get; set; }

        /// <summary>
        /// Time is a long with no unit fixed here; it is kept separately from the Duration text.
        /// </summary>
        public long Time {get;  set; }

        public double AccOnLat { get;  set; }

        public double AccOnLng { get;  set; }

        public double AccOffLat { get;  set; }

        public double AccOffLng { get;  set; }

        public string StartPoint { get;  set; }

        public string EndPoint { get;  set; }
    }

    /// <summary>
    /// This is the export form: times are already text and the coordinates are dropped, leaving
    /// only the point descriptions.
    /// </summary>
    public class ACCMileageToExcelDto
    {
        /// <summary>
        /// 编号
        /// </summary>
        public int NumberId { get; set; }

        /// <summary>
        /// ACC开
        /// </summary>
        public string AccOnTime { get; set; }

        /// <summary>
        /// ACC关
        /// </summary>
        public string AccOffTime { get; set; }

        /// <summary>
        /// 持续里程
        /// </summary>
        public double AccMileage { get; set; }
        /// <summary>
        /// 持续时长
        /// </summary>
        public string Duration { get; set; }
        /// <summary>
        /// 开始点
        /// </summary>
        public string StartPoint { get; set; }
        /// <summary>
        /// 结束点
        /// </summary>
        public string EndPoint { get; set; }
    }
    
    /// <summary>
    /// Data is null unless set. Total is independent of Data.Count and can cover more than the page
    /// returned.
    /// </summary>
    public class AppGetMortgagePointRecordDto
    {
        public List<MortgagePointRecordDto> Data { get; set; }
        public int Total { get; set; }
    }

    /// <summary>
    /// Same Data/Total shape as the other app wrappers: the list may hold one page while Total
    /// counts them all.
    /// </summary>
    public class AppGetSubmachineAlarmDto
    {        
        public List<SubmachineAlarmDto> Data { get; set; }
        public int Total { get; set; }
    }

    /// <summary>
    /// Data is null unless set. Total may exceed the number of entries returned.
    /// </summary>
    public class AppGetResidentAlarmDto
    {
        public List<ResidentAlarmDto> Data { get; set; }
        public int Total { get; set; }
    }

    /// <summary>
    /// Id is a string here even though UserId is a Guid. All times are strings, so ordering by them
    /// depends on their text format.
    /// </summary>
    public class CementTransportDto
    {
        /// <summary>
        /// 编号
        /// </summary>
        public int Number { get; set; }
        /// <summary>
        /// id
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 终端
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 车牌
        /// </summary>
        public string PlateNumber { get; set; }
        /// <summary>
        /// 用户Id
        /// </summary>
        public Guid UserId { get; set; }
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 账单号
        /// </summary>
        public string BillNumber { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        public string OrderNumber { get; set; }
        /// <summary>
        /// 客户姓名
        /// </summary>
        public string CustomerName { get; set; }
        /// <summary>
        /// 客户编号
        /// </summary>
        public string CustomerCode { get; set; }

        /// <summary>
        /// 物料名称
        /// </summary>
        public string MaterialName { get; set; }

        /// <summary>
        /// 取货量
        /// </summary>
        public double PickupNum { get; set; }

        /// <summary>
        /// 围栏类型
        /// </summary>
        public string EnclosureType { get; set; }
        /// <summary>
        /// 围栏ID
        /// </summary>
        public string EnclosureId { get; set; }
        /// <summary>
        /// 物料类型
        /// </summary>
        public string MaterialType { get; set; }
        /// <summary>
        /// 搅拌站出厂时间
        /// </summary>
        public string FactoryTime { get; set; }
        /// <summary>
        /// 预计完成时间
        /// </summary>
        public string ExpectCompleteTime { get; set; }
        /// <summary>
        /// 事件类型
        /// </summary>
        public int EventType { get; set; }
        /// <summary>
        /// 添加时间
        /// </summary>
        public string AddTime { get; set; }
        /// <summary>
        /// 城市
        /// </summary>
        public string City { get; set; }
        /// <summary>
        /// 区县
        /// </summary>
        public string Area { get; set; }
        /// <summary>
        /// 详细地址
        /// </summary>
        public string Detailed { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public int Status { get; set; }


        /// <summary>
        /// 配送开始的时间
        /// </summary>
        public string SignalM { get; set; }

        /// <summary>
        /// 配送中的停留时间
        /// </summary>
        public string StopM { get; set; }

        /// <summary>
        /// 卸货的时间
        /// </summary>
        public string UnloadM { get; set; }

        /// <summary>
        /// 配送完成的出厂时间
        /// </summary>
        public string CompleteM { get; set; }

        /// <summary>
        /// 配送开始过程的说明
        /// </summary>
        public string SignalDescribe { get; set; }

        /// <summary>
        /// 配送中的实际停留时间
        /// </summary>
        public string StopMDescribe { get; set; }
        

        /// <summary>
        /// 配送完成之后的出厂时间
        /// </summary>
        public string CompleteMDescribe { get; set; }

        /// <summary>
        /// 卸货时间
        /// </summary>
        public string UnloadMDescribe { get; set; }

        /// <summary>
        /// objId
        /// </summary>
        public string ObjId { get; set; }
        /// <summary>
        /// 运输审核原因
        /// </summary>
        public string Opinion { get; set; }


        /// <summary>
        ///完成时间
        /// </summary>
        public string CompleteTime { get; set; }
    }

    /// <summary>
    /// rows has no initializer and is null unless set. totalCount is set on its own and is not
    /// derived from rows.
    /// </summary>
    public class CementTransportTableDto
    {
        /// <summary>
        /// 总条数
        /// </summary>
        public int totalCount { get; set; }

        public List<CementTransportDto> rows { get; set; }
    }
}
