using Raldatro.LocationService.Dtos.WeiXinDtos;
using System;
using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.WeiXinDtos
{
    /// <summary>
    /// All three values are strings, and the begin and end times are not parsed here.
    /// </summary>
    public class DataDto
    {
        //所选服务商ID
        public string school_id { get; set; }
        //查询起始时间
        public string beginTime { get; set; }
        //查询结束时间    
        public string endTime { get; set; }
    }

    /// <summary>
    /// This is one page of payment rows plus its paging summary.
    /// </summary>
    public class FinancialStatementsListDto
    {
        public FinancialStatementsListDto()
        {
            // Creating rows and summary here means a fresh instance serializes as an empty list
            // and an object, not null.
            rows = new List<PaymentsInfoListDto>();
            summary = new Summary();
        }

        /// <summary>
        /// 这一个Page里面总共的数据条数
        /// </summary>
        public int total { get; set; }
        /// <summary>
        /// 每一条数据
        /// </summary>
        public List<PaymentsInfoListDto> rows { get; set; }
        /// <summary>
        /// 该页总览数据
        /// </summary>
        public Summary summary { get; set; }
    }

    /// <summary>
    /// These paging figures are plain ints set by the caller. Nothing here computes one from
    /// another.
    /// </summary>
    public class Summary
    {
        /// <summary>
        /// 当前页数
        /// </summary>
        public int currentPage { get; set; }
        /// <summary>
        /// 该页总览数据条数
        /// </summary>
        public int totalCount { get; set; }
        /// <summary>
        /// 总共的页数
        /// </summary>
        public int totalPageCount { get; set; }
        /// <summary>
        /// 一页有多少条数据
        /// </summary>
        public int pageSize { get; set; }
    }

    /// <summary>
    /// TotalFee is a double here but an int in fen in PaymentsInfoListDto, so whoever fills this
    /// row sets the unit. EndTime is a non-null DateTime.
    /// </summary>
    public class PaymentsInfoListToExcel
    {
        /// <summary>
        /// 资金流水Id
        /// </summary>
        public int NumberId { get; set; }
        /// <summary>
        /// 资金流水Id
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 账户
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 经销商账户
        /// </summary>
        public string AccounOf { get; set; }
        /// <summary>
        /// 终端类型
        /// </summary>
        public string TerminalType { get; set; }
        /// <summary>
        /// 交易状态
        /// </summary>
        public string TradeState { get; set; }
        /// <summary>
        /// 支付成功时间
        /// </summary>
        public DateTime EndTime { get; set; }
        /// <summary>
        /// 价钱
        /// </summary>
        public double TotalFee { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Body { get; set; }
        /// <summary>
        /// 附加数据
        /// </summary>
        public string Attach { get; set; }
    }
}
