/*
 * Data shapes for managing IoT SIM cards: listing with paging, insertion, refresh, moving between
 * accounts, card state, search and supplier settings, plus the reply of one external SIM query.
 * Read-side types such as SIMDto keep dates, balances and flags as strings, while InsertSIMDto
 * takes typed int, DateTime and bool values, so a caller converts between them. Result types that
 * carry lists create them in their constructors. Code can therefore add rows at once, and an empty
 * result holds empty lists rather than null unless a caller later sets a list property to null.
 */
using System;
using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.SIMDtos
{
    /// <summary>
    /// One card row as shown in a list; every date, amount and on/off state is a preformatted
    /// string, so comparing two of them compares text, not dates or numbers.
    /// </summary>
    public class SIMDto
    {
        /// <summary>
        /// id
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// ICCID
        /// </summary>
        public string ICCID { get; set; }

        /// <summary>
        /// 物联卡
        /// </summary>
        public string SimCard { get; set; }

        /// <summary>
        /// 供应商
        /// </summary>
        public string SupplierName { get; set; }

        /// <summary>
        /// 供应商Id
        /// </summary>
        public Guid SupplierId { get; set; }

        /// <summary>
        /// 所属账户
        /// </summary>
        public Guid SortId { get; set; }

        /// <summary>
        /// 所属账户
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 流量包类型
        /// </summary>
        public string PackageType { get; set; }

        /// <summary>
        /// 初始期限
        /// </summary>
        public int InitialPeriod { get; set; }

        /// <summary>
        /// 初始面值(G)
        /// </summary>
        public string InitalFace { get; set; }

        /// <summary>
        /// 余额
        /// </summary>
        public string Balance { get; set; }

        /// <summary>
        /// 剩余流量
        /// </summary>
        public string SurplusFlow { get; set; }

        /// <summary>
        /// 到期时间
        /// </summary>
        public string ExpirationDate { get; set; }
        /// <summary>
        /// 是否关机
        /// </summary>
        public string IsShutdown { get; set; }
        /// <summary>
        ///  关机时间
        /// </summary>
        public string ShutdownDate { get; set; }

        /// <summary>
        /// 关机方式
        /// </summary>
        public string TurnOnTime { get; set; }

        /// <summary>
        /// 最近激活时间
        /// </summary>
        public string LastActivationDate { get; set; }

        /// <summary>
        ///插卡时间
        /// </summary>
        public string ActivaTionCardDate { get; set; }

        /// <summary>
        /// 开启和关机短信回复
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 物联卡类型
        /// </summary>
        public string SimType { get; set; }
    }
    /// <summary>
    /// A page of SIMDto rows with its paging details; total and summary.totalCount are separate
    /// fields, and nothing here keeps them equal.
    /// </summary>
    public class GetSIMManageDto
    {
        /// <summary>
        /// Starts with an empty rows list and a Summary whose four counters are zero, so a search
        /// with no matches still returns a complete object.
        /// </summary>
        public GetSIMManageDto()
        {
            rows = new List<SIMDto>();
            summary = new Summary();
        }
        /// <summary>
        /// 获取多少条数据
        /// </summary>
        public int total { get; set; }
        /// <summary>
        /// 数据
        /// </summary>
        public List<SIMDto> rows { get; set; }
        /// <summary>
        /// 页面信息
        /// </summary>
        public Summary summary { get; set; }
    }

    /// <summary>
    /// Paging counters; totalPageCount is stored rather than derived from totalCount and pageSize,
    /// so the three agree only if the caller fills them consistently.
    /// </summary>
    public class Summary
    {
        /// <summary>
        /// 当前页面
        /// </summary>
        public int currentPage { get; set; }
        /// <summary>
        /// 总条目
        /// </summary>
        public int totalCount { get; set; }
        /// <summary>
        /// 总页面数
        /// </summary>
        public int totalPageCount { get; set; }
        /// <summary>
        /// 一页面条数
        /// </summary>
        public int pageSize { get; set; }
    }
    /// <summary>
    /// Input for adding cards: unlike SIMDto, InitalFace and InitialPeriod are ints, the two dates
    /// are DateTime and Message is a bool, and the type has no ICCID or SimCard member.
    /// </summary>
    public class InsertSIMDto {
        public Guid SortId { get; set; }
        public string PackageType { get; set; }
        public int InitalFace { get; set; }
        public int InitialPeriod { get; set; }
        public DateTime LastActivationDate { get; set; }
        public DateTime ActivaTionCardDate { get; set; }
        public bool Message { get; set; }
        public string SimType { get; set; }
        public Guid SupplierId { get; set; }
    }
    /// <summary>
    /// Wraps refreshed card rows; the constructor supplies an empty list, so a refresh that finds
    /// nothing still returns a usable rows list.
    /// </summary>
    public class RefreshDto
    {
        public RefreshDto()
        {
            rows = new List<SIMDto>();
        }

        public List<SIMDto> rows { get; set; }

    }

    /// <summary>
    /// Outcome of one insert call; num is set on its own and is not derived from the number of
    /// result entries, so the two can differ.
    /// </summary>
    public class InsertSIMResultDto
    {
        public InsertSIMResultDto()
        {
            interance = new List<ICCIDDto>();
            result = new List<ICCIDDto>();
        }
        /// <summary>
        /// 原因code
        /// </summary>
        public bool success { get; set; }
        /// <summary>
        /// 重复数据
        /// </summary>
        public List<ICCIDDto> interance { get; set; }
        /// <summary>
        /// 结果数据
        /// </summary>
        public List<ICCIDDto> result { get; set; }
        /// <summary>
        /// 新增数量
        /// </summary>
        public int num { get; set; }
    }
    /// <summary>
    /// iccid类
    /// </summary>
    public class ICCIDDto
    {
        /// <summary>
        /// Wraps one ICCID string, so lists of card identifiers serialize as objects with an ICCID
        /// member rather than as bare strings.
        /// </summary>
        public string ICCID { get; set; }

    }

    /// <summary>
    /// Outcome of a move, shaped like InsertSIMResultDto plus an integer Errorcod; both lists are
    /// created empty.
    /// </summary>
    public class MoveSIMDto
    {
        public MoveSIMDto()
        {
            result= new List<ICCIDDto>();
            interance = new List<ICCIDDto>();
        }
        /// <summary>
        /// 转移情况
        /// </summary>
        public bool success { get; set; }
        /// <summary>
        /// 错误码
        /// </summary>
        public int Errorcod { get; set; }
        public int num { get; set; }
        /// <summary>
        /// 转移成功的情况
        /// </summary>
        public List<ICCIDDto> result { get; set; }
        /// <summary>
        /// interance has the same element type as result; which ICCIDs go into each list is decided
        /// by the code that fills this object.
        /// </summary>
        public List<ICCIDDto> interance { get; set; }
    }
    /// <summary>
    /// Maps one ICCID to one SimCard value; nothing here stops duplicates when many pairs are
    /// collected.
    /// </summary>
    public class ICCIDAndSIMDto
    {
        public string ICCID { get; set; }
        public string SimCard { get; set; }
    }
    /// <summary>
    /// A narrower read view of a card; the property is SIMCard here but SimCard in SIMDto, which
    /// matters to any mapping that matches names case by case.
    /// </summary>
    public class SelectSIMDto
    {
        public string ICCID { get; set; }
        public string SIMCard { get; set; }
        public string Balance { get; set; }
        public string ExpirationDate { get; set; }
        public string SurplusFlow { get; set; }
        public string PackageType { get; set; }
        public string LastActivationDate { get; set; }
    }
    /// <summary>
    /// Content holds the reply text; IsStateReport is false unless a caller sets it.
    /// </summary>
    public class GetReplyMessagDto
    {
        public string Content { get; set; }
        public bool IsStateReport { get; set; }
    }

    /// <summary>
    /// State of one card, keyed by Iccid; the nullable members stay null when a value is absent,
    /// but TotalDataTraffic and CurrentMonthDataTraffice default to 0, so zero usage and a missing
    /// reading look the same.
    /// </summary>
    public class CardStateModelDto
    {
        public string Iccid { get; set; }
        /// <summary>
        /// 是否锁卡
        /// </summary>
        public bool IsLock { get; set; }
        /// <summary>
        /// 锁卡原因
        /// </summary>
        public string LockReason { get; set; }
        /// <summary>
        /// 激活时间  可以为空
        /// </summary>
        public DateTime? ActivedTime { get; set; }
        /// <summary>
        /// 到期时间 可为空
        /// </summary>
        public DateTime? ExpiredTime { get; set; }
        public string SN { get; set; }
        /// <summary>
        /// 云卡格式
        /// </summary>
        public string ModelNumberName { get; set; }
        /// <summary>
        /// 套餐内流量的额额度 可以为空
        /// </summary>
        public decimal? DataTrafficLimit { get; set; }
        /// <summary>
        /// 累计使用流量，MB
        /// </summary>
        public decimal TotalDataTraffic { get; set; }

        /// <summary>
        /// 本月使用流量，MB
        /// </summary>
        public decimal CurrentMonthDataTraffice { get; set; }
    }

    /// <summary>
    /// Search result that pairs the accounts related to a card with its detail; both members start
    /// non-null, so a miss returns an empty relation list and a detail whose fields are null or
    /// Guid.Empty.
    /// </summary>
    public class SearchSimInfoDto
    {
        public SearchSimInfoDto()
        {
            relation = new List<UserSortInfoDto>();
            detail = new SimInfoDto();
        }
        public List<UserSortInfoDto> relation { get;set;}
        public SimInfoDto detail { get; set; }
    }
    /// <summary>
    /// One account entry; pid refers to a parent entry's id, which lets a caller rebuild the
    /// hierarchy from the flat relation list.
    /// </summary>
    public class UserSortInfoDto
    {
        /// <summary>
        /// 账户id
        /// </summary>
        public Guid id { get; set; }
        /// <summary>
        /// 账户名称
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        public string contact { get; set; }
        /// <summary>
        /// 手机号
        /// </summary>
        public string phone { get; set; }
        /// <summary>
        /// 登陆名
        /// </summary>
        public string login_name { get; set; }
        /// <summary>
        /// 父级id
        /// </summary>
        public Guid pid { get; set; }
    }
    /// <summary>
    /// 实体类的提取
    /// </summary>
    public class SimInfoDto
    {
        public Guid id { get; set; }
        public string SimCard { get; set; }
        public string ICCID { get; set; }
        public string PackageType { get; set; }
        public string SupplierName { get; set; }
        public string LastActivationDate { get; set; }
    }

    /// <summary>
    /// Supplier configuration: five bool flags followed by string settings; GatewayPort is a string
    /// too, so no numeric range is enforced here.
    /// </summary>
    public class SuppplierDto
    {
        public Guid Id { get; set; }
        public string SuppplierName { get; set; }
        public bool SendMessage { get; set; }
        public bool SelectStatus { get; set; }
        public bool ReceiveMessage { get; set; }
        public bool Shutdown { get; set; }
        public bool Activation { get; set; }
        public string Account { get; set; }
        public string Password { get; set; }
        public string SupplierType { get; set; }
        public string Server { get; set; }
        public string GatewayIP { get; set; }
        public string GatewayPort { get; set; }
        public string GatewayAccount { get; set; }
        public string GatewayKey { get; set; }
        public string GatewayCode { get; set; }
        public string GatewayNumber { get; set; }
        
    }

    /// <summary>
    /// Top level of a YueXiang SIM query reply; success is a string, not a bool, and the card
    /// entries sit under data.response.
    /// </summary>
    public class YueXiangSimQueryDto
    {
        public string success { get; set; }
        public YueXiangSimData data { get; set; }
    }

    public class YueXiangSimData
    {
        public List<YueXiangSimInfo> response { get; set; }
    }

    /// <summary>
    /// One entry of that reply; every value, flows and times included, is a string, so callers must
    /// parse a value before comparing it or doing arithmetic with it.
    /// </summary>
    public class YueXiangSimInfo
    {
        public string result { get; set; }
        public string status { get; set; }
        public string totalFlows { get; set; }
        public string restFlows { get; set; }
        public string dayFlows { get; set; }
        public string dayFlowsTime { get; set; }
        public string operatorName { get; set; }
        public string operatorType { get; set; }
        public string tariffName { get; set; }
        public string tariffFlows { get; set; }
        public string activeTime { get; set; }
        public string apn { get; set; }
        public string tenantName { get; set; }
        public string supportFlowPool { get; set; }
        public string flowpoolStartTime { get; set; }
        public string billingCycle { get; set; }
        public string billingCycleStart { get; set; }
        public string billingCycleEnd { get; set; }
        public string errMsg { get; set; }
    }
}
