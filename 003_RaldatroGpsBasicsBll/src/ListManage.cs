/*
 * Builds list payloads for the GPS platform's grid pages and Excel exports. Rows come from three
 * kinds of source: repositories obtained from ServiceLocator, stored procedures on
 * DataRaldatroVMSDataContext, and the CoinSystem bill service. Grid methods build JSON text by
 * hand in a StringBuilder: a total, a rows array and, for some, a summary block. Each row ends
 * with a comma, and the last one is cut off before the array is closed. Report and export methods
 * fill DTO lists instead, numbering Excel rows from 1. They add the caller's timeZone hours to
 * stored times. The class holds no fields, so every call creates its own repositories and helpers
 * and needs no call order.
 */
using DBAccess.Context;
using DBAccess.Entity;
using Raldatro.Framework.Data;
using Raldatro.Framework.Domain;
using Raldatro.Framework.Infrastructure;
using Raldatro.Framework.Repositories;
using Raldatro.FastTransaction.Data;
using Raldatro.GpsBasicsBll.Command;
using Raldatro.GpsBasicsBll.CoinSyatems;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;
using Raldatro.GpsModel.DraveNex;
using Raldatro.GpsModel.GpsPOIList;
using Raldatro.GpsModel.Payments;
using Raldatro.GpsModel.States;
using Raldatro.GpsModel.WeiXin;
using Raldatro.GpsPush;
using Raldatro.LocationService.Dtos.DraveNexDtos;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Dtos.WeiXinDtos;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Repositories;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Text;

using Raldatro.Framework.ToolKit;
using System.Security.Cryptography;

namespace Raldatro.GpsBasicsBll
{
    /// <summary>
    /// 数据列表业务逻辑组件
    /// 查询数据
    /// </summary>
    public class ListManage
    {
        /// <summary>
        /// Formats an optional date for the product grid. A missing value becomes the fixed text
        /// 1970/01/01, so the column is never empty.
        /// </summary>
        private string DateTimeToString(DateTime? t)
        {
            if (t.HasValue)
            {
                // In a custom .NET format, '/' is the current culture's date separator, not a
                // literal slash. A culture that uses '-' therefore yields 2024-05-01 rather than
                // 2024/05/01.
                return t.Value.ToString("yyyy/MM/dd");
            }
            return "1970/01/01";
        }
        /// <summary>
        /// Escapes text so it can sit between double quotes in the hand-built JSON. Null or empty
        /// input gives an empty string, so callers can pass nullable fields directly.
        /// </summary>
        private static string JsonEscape(string s)
        {
            if (string.IsNullOrEmpty(s))
                return string.Empty;
            StringBuilder sb = new StringBuilder(s.Length);
            foreach (char c in s)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    default:
                        if (c < ' ' || c == '<' || c == '>' || c == '&' || c == '\'' || c == '\u2028' || c == '\u2029')
                            sb.Append("\\u").Append(((int)c).ToString("x4"));
                        else
                            sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }
        /// <summary>
        ///  获取产品管理页面上的记录列表
        /// </summary>
        /// <param name="wherestr"></param>
        /// <param name="total"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="totalCount"></param>
        /// <param name="totalPageCount"></param>
        /// <returns></returns>
        public StringBuilder GetProductManageJSON(Expression<Func<GpsUser, bool>> wherestr, int total, int pageSize, int currentPage, ref int totalCount, ref int totalPageCount)
        {
            // Pages GpsUser rows newest first by AddTime and writes each row as JSON for the
            // product management grid. The ref outputs return the overall count and page count;
            // the total argument is only overwritten locally.
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUser, Guid> resoitryUser = factory.CreateGpsUser();
            Raldatro.GpsBasicsBll.UserInfo.GpsEquipmentBll gpsEquipmenBll = new Raldatro.GpsBasicsBll.UserInfo.GpsEquipmentBll();
            // Paging, ordering and the caller's filter all run in the repository. ret.TotalCount
            // is the count for the whole filter, not just this page.
            var ret = resoitryUser.Page(currentPage, pageSize, row => row.OrderByDescending(o => o.AddTime), wherestr);

            totalCount = ret.TotalCount;
            total = totalCount;
            // Rounds the page count up. For example, 23 matching users with pageSize 10 gives 2.3,
            // which becomes 3 pages.
            totalPageCount = Convert.ToInt32(Math.Ceiling(total / (pageSize * 1.0)));
            StringBuilder sb = new StringBuilder();
            if (ret.TotalCount > 0)
            {
                // Keys such as rows, user_id and imei are written without quotes while others are
                // quoted, so the consumer has to accept unquoted keys.
                sb.Append("{\"total\":\"" + totalCount.ToString() + "\",rows:[");
                int temp = 0;
                foreach (var item in ret.List)
                {
                    Raldatro.GpsModel.States.GpsEquipment gpsEquipe = gpsEquipmenBll.LoadOrDefault(item.macid);
                    // A user whose device has no equipment record is left out of the rows. The
                    // total and the summary still count it, because they come from the repository
                    // count.
                    if (gpsEquipe == null)
                        continue;
                    // Marks that at least one row, and therefore one trailing comma, was written.
                    // If every user on the page is skipped, temp stays 0 and nothing is removed.
                    temp = 1;

                    // Free-text fields go through JsonEscape. Ids, sale_type, timeZone and objico
                    // are written unescaped. The IMEI (macid) fills both imei and sim_id, while
                    // car_num, lng and lat are always empty strings.
                    sb.Append("{user_id:\"" + item.Id.ToString() + "\",imei:\"" + JsonEscape(item.macid)
                        + "\",user_name:\"" + JsonEscape(item.fullName) + "\",phone_num:\"" + JsonEscape(item.linktel)
                        + "\",use_time:\"" + DateTimeToString(item.AddTime)
                        + "\",car_num:\"\",sale_type:\"" + item.sale_type.ToString()
                        + "\",p_type:\"" + JsonEscape(gpsEquipe.macname) + "\",sim_id:\"" + JsonEscape(item.macid) + "\""
                        + ",factory_date:\"" + DateTimeToString(item.factory_date) + "\""
                        + ",expire_date:\"" + DateTimeToString(item.blockdate)
                        + "\",out_time:\"" + DateTimeToString(item.out_time)
                        + "\",lng:\"\",lat:\"" + "\",\"timeZone\":\"" + gpsEquipe.timeZone.ToString()
                        + "\",\"platenumber\":\"" + JsonEscape(item.platenumber)
                        + "\",\"objico\":\"" + item.objico
                        + "\",\"ViewFlag\":\"" + ((gpsEquipe.ViewFlag.HasValue && gpsEquipe.ViewFlag.Value) ? "1" : "0") + "\"},");
                }
                // Drops the trailing comma after the last row, then closes the array and appends
                // the summary. With temp 0 the Remove call removes nothing.
                return sb.Remove(sb.Length - temp, temp).Append("],summary:{\"currentPage\":\"" + currentPage.ToString() + "\",\"totalCount\":\"" + totalCount.ToString() + "\",\"totalPageCount\":\"" + totalPageCount.ToString() + "\",\"pageSize\":\"" + pageSize.ToString() + "\"}}");
            }
            // When the filter matches no users, the text returns a numeric zero total and an
            // all-zero summary, not the quoted counts used on the main path.
            return sb.Append("{total:0,rows:[],summary:{\"currentPage\":\"0\",\"totalCount\":\"0\",\"totalPageCount\":\"0\",\"pageSize\":\"0\"}}");
        }

        /// <summary>
        /// 系统平台充值日志
        /// </summary>
        [Obsolete("过期方法")]
        public StringBuilder rechargedListJSON(string wherestr, int? total, int? pageSize, int? currentPage, ref int? totalCount, ref int? totalPageCount, double timeZone)
        {
            // The stored procedure does the filtering and paging from the raw where string, and
            // fills totalCount and totalPageCount through the ref arguments.
            DataRaldatroVMSDataContext db = new DataRaldatroVMSDataContext(); //数据操作类
            List<sp_systemConsumelogResult> engineresult = db.sp_systemConsumelog(wherestr, total, pageSize, currentPage, ref totalCount, ref totalPageCount).ToList();
            StringBuilder sb = new StringBuilder();
            if (engineresult.Count > 0)
            {
                sb.Append("{\"total\":\"" + totalCount.ToString() + "\",rows:[");
                int temp = 0;
                foreach (sp_systemConsumelogResult userspb in engineresult)
                {
                    temp = 1;
                    sb.Append("{");
                    sb.Append(RaldatroKit.Lib.Json.JsonHelper.keyVal("id", userspb.id, true));
                    sb.Append(",");
                    sb.Append(RaldatroKit.Lib.Json.JsonHelper.keyVal("handleType", userspb.handleType, true));
                    sb.Append(",");
                    sb.Append(RaldatroKit.Lib.Json.JsonHelper.keyVal("handleIP", userspb.handleIP, true));
                    sb.Append(",");
                    sb.Append(RaldatroKit.Lib.Json.JsonHelper.keyVal("receiveUserName", userspb.receiveUserName, true));
                    sb.Append(",");
                    sb.Append(RaldatroKit.Lib.Json.JsonHelper.keyVal("userid", userspb.userid, true));
                    sb.Append(",");
                    sb.Append(RaldatroKit.Lib.Json.JsonHelper.keyVal("describe", userspb.describe, true));
                    sb.Append(",");
                    // Null balance figures are written as 0. The decimal values are converted to
                    // double before JsonHelper formats them.
                    sb.Append(RaldatroKit.Lib.Json.JsonHelper.keyVal("balanceChange", (double)(userspb.balanceChange == null ? 0.00m : userspb.balanceChange.Value), true));
                    sb.Append(",");
                    sb.Append(RaldatroKit.Lib.Json.JsonHelper.keyVal("totolBalance", (double)(userspb.totolBalance == null ? 0.00m : userspb.totolBalance.Value), true));
                    sb.Append(",");
                    sb.Append(RaldatroKit.Lib.Json.JsonHelper.keyVal("describe", userspb.describe, true));
                    sb.Append(",");
                    // The stored add time is shifted by timeZone hours and formatted to the
                    // second, for example 2024/05/01 08:30:00 with an offset of 8.
                    sb.Append(RaldatroKit.Lib.Json.JsonHelper.keyVal("addtime", (userspb.addtime.Value.AddHours(timeZone)).ToString("yyyy/MM/dd HH:mm:ss"), true));
                    sb.Append("},");
                }
                // Same trailing-comma trim as the product grid. The nullable paging values are
                // concatenated directly, so a null one shows up as an empty string in the summary.
                return sb.Remove(sb.Length - temp, temp).Append("],summary:{\"currentPage\":\"" + currentPage + "\",\"totalCount\":\"" + totalCount + "\",\"totalPageCount\":\"" + totalPageCount + "\",\"pageSize\":\"" + pageSize + "\"}}"); ;
            }
            // An empty result gives the same all-zero shape as the product grid.
            return sb.Append("{total:0,rows:[],summary:{\"currentPage\":\"0\",\"totalCount\":\"0\",\"totalPageCount\":\"0\",\"pageSize\":\"0\"}}");
        }
        /// <summary>
        /// 
        /// 获取财务报表数据
        /// </summary>
        /// <param name="currentPage">当前页</param>
        /// <param name="pPage">显示数量</param>
        /// <param name="school_id">对应的账户Id</param>
        /// <param name="beginTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="total">总数量</param>
        /// <param name="timeZone">时区</param>
        /// <returns></returns>
        public FinancialStatementsListDto GetPaymentsInfoList(int currentPage, int pPage, Guid school_id, string beginTime, string endTime, double timeZone,ref int? total)
        {
            // Builds one page of payment bills for an account, ordered by EndTime descending. Each
            // bill's payer and owning account Ids are resolved to department names.
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<PaymentsBill, string> paymentsInfoManager = factory.CreatePaymentsBill();
            IRepository<GpsUserSort, Guid> userSortManager = factory.CreateGpsUserSort();
            IRepository<WeiXinTokenInfo, string> weiXinTokenInfoManager = factory.CreateWeiXinTokenInfo();
            Expression<Func<PaymentsBill, bool>> expression = null;

            List<PaymentsInfoListDto> paymentsInfoLists = new List<PaymentsInfoListDto>();
            FinancialStatementsListDto financialStatementsLists = new FinancialStatementsListDto();
            // Checks whether the account has a WeiXin token record. This decides, further down,
            // which bill column the filter matches against.
            WeiXinTokenInfo wixitoken = weiXinTokenInfoManager.Query().FirstOrDefault(c => c.UserId == school_id);
            // An empty account Id returns an all-zero result without querying bills. The token
            // lookup above still runs first.
            if (school_id == Guid.Empty)
            {
                financialStatementsLists.total = 0;
                financialStatementsLists.rows.ToArray();
                financialStatementsLists.summary.currentPage = 0;
                financialStatementsLists.summary.totalCount = 0;
                financialStatementsLists.summary.totalPageCount = 0;
                financialStatementsLists.summary.pageSize = 0;
                return financialStatementsLists;
            }
            var user = userSortManager.Query().FirstOrDefault(c => c.Id == school_id);
            // Without a token, bills are matched on the paying UserId. With a token, they are
            // matched on AccounOfId, the account the payment was made to. Both filters keep only
            // EndTime strictly between the two parsed times.
            if (wixitoken == null)
            {
                expression = c => c.EndTime > beginTime.GetDateTime() && c.EndTime < endTime.GetDateTime() && c.UserId == user.Id;
            }
            else
            {
                expression = c => c.EndTime > beginTime.GetDateTime() && c.EndTime < endTime.GetDateTime() && c.AccounOfId == user.Id;
            }
            // Paging and ordering happen in the repository. pageResult.TotalCount covers every
            // bill in the range, not just this page.
            var pageResult = paymentsInfoManager.Page(currentPage, pPage, o => o.OrderByDescending(c => c.EndTime), expression);
            DataMapper mapper = new DataMapper(false);
            foreach (var item in pageResult.List)
            {
                var ly = new PaymentsInfoListDto();
                mapper.Copy(item, ly);
                // Each row costs two extra account lookups. An Id that no longer resolves is shown
                // as 未知账户.
                var name = userSortManager.Load(item.UserId);
                var userName = "未知账户";
                if (name != null)
                {
                    userName = name.deptname;
                }
                ly.UserName = userName;
                var accountOf = userSortManager.Load(item.AccounOfId);
                ly.AccountOf = accountOf == null ? "未知账户" : accountOf.deptname;
                // Only the displayed EndTime is shifted by timeZone hours; the filter above
                // compares against unshifted stored values.
                ly.EndTime = ly.EndTime.AddHours(timeZone);
                paymentsInfoLists.Add(ly);
            }
            // The ref total and financialStatementsLists.total both receive the full match count.
            // The summary receives the page number and page size passed in.
            total = pageResult.TotalCount;
            financialStatementsLists.rows.AddRange(paymentsInfoLists);
            financialStatementsLists.rows.ToArray();
            financialStatementsLists.summary.currentPage = currentPage;
            financialStatementsLists.summary.totalCount = 0;
            financialStatementsLists.summary.totalPageCount = pageResult.TotalCount;
            financialStatementsLists.summary.pageSize = pPage;
            financialStatementsLists.total = pageResult.TotalCount;
            return financialStatementsLists;
        }
        
        /// <summary>
        /// Lists coin-system recharge and spending entries for an account within a time window.
        /// Amounts are held in hundredths and shown as signed decimals. The out total is set on
        /// every path, including the empty-Id early return.
        /// </summary>
        public SpandBillListDto GetSpandBill(Guid id,int index,int size,DateTime beginTime,DateTime endTime,double timeZone, out int total)
        {
            SpandBillListDto financialStatementsLists = new SpandBillListDto();
            List<GetSpandBillDto> getSpandBillList = new List<GetSpandBillDto>();
            if (id == Guid.Empty)
            {
                total = 0;
                financialStatementsLists.total = 0;
                financialStatementsLists.rows.ToArray();
                financialStatementsLists.summary.currentPage = 0;
                financialStatementsLists.summary.totalCount = 0;
                financialStatementsLists.summary.totalPageCount = 0;
                financialStatementsLists.summary.pageSize = 0;
                return financialStatementsLists;
            }
            CoinSystem style = new CoinSystem();
            // GetBill fetches page index of size entries from the coin system. The time-window
            // filter and the sort then run in memory on that page only, so entries outside the
            // page are never considered.
            var bills = style.GetBill(id, index, size).ToObject<BillDto>().List.Where(c => c.CreatedTime > beginTime && c.CreatedTime < endTime).OrderByDescending(c => c.CreatedTime).ToList();
            // The total is the count left on this page after the time filter, not a count across
            // all pages.
            total = bills.Count;
            foreach (var item in bills)
            {
                GetSpandBillDto gs = new GetSpandBillDto();
                // Recharge amounts get a plus sign and consumption amounts a minus sign. Any other
                // direction leaves Amount unset on the row.
                if (item.Direct == TradeDirect.Recharge)
                {
                    // TradeAmount is divided by 100 and formatted with "f", which gives two
                    // decimals under the usual culture settings. For example, 1250 becomes +12.50.
                    gs.Amount = string.Format("+{0}", (((double)item.TradeAmount) / 100).ToString("f"));
                }
                else if (item.Direct == TradeDirect.Consumption)
                {
                    gs.Amount = string.Format("-{0}", (((double)item.TradeAmount) / 100).ToString("f"));
                }
                gs.Content = item.Remark;
                gs.Time = item.CreatedTime.AddHours(timeZone).ToString();
                // The account is looked up again for every row. All rows therefore carry the same
                // department name, that of the id passed in.
                gs.UserName = GetGpsUserSort(id).deptname;
                getSpandBillList.Add(gs);
            }
            financialStatementsLists.rows.AddRange(getSpandBillList);
            financialStatementsLists.rows.ToArray();
            financialStatementsLists.summary.currentPage = index;
            financialStatementsLists.summary.totalCount = 0;
            financialStatementsLists.summary.totalPageCount = total;
            financialStatementsLists.summary.pageSize = size;
            financialStatementsLists.total = total;
            return financialStatementsLists;
        }
        /// <summary>
        /// 获取用户账限
        /// </summary>
        /// <param name="id">用户账户Id</param>
        /// <returns>用户账户信息</returns>
        public GpsUserSort GetGpsUserSort(Guid id)
        {
            // Load by primary key on the GpsUserSort repository. The result is used directly by
            // callers, so whatever Load returns for an unknown Id reaches them unchanged.
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUserSort, Guid> userSortManager = factory.CreateGpsUserSort();
            return userSortManager.Load(id);
        }

        /// <summary>
        /// 获取财务报表数据To财务Excel
        /// </summary>
        /// <param name="school_id"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        public List<PaymentsInfoListToExcel> PaymentsInfoListDtoToExcel(Guid school_id, string beginTime, string endTime, double timeZone)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<PaymentsBill, string> paymentsInfoManager = factory.CreatePaymentsBill();
            IRepository<GpsUserSort, Guid> userSortManager = factory.CreateGpsUserSort();
            var childrenUserSort = userSortManager.Query().Where(c => c.Id == school_id).Select(c => c.Id).ToList();
            IRepository<WeiXinTokenInfo, string> weiXinTokenInfoManager = factory.CreateWeiXinTokenInfo();
            // As in GetPaymentsInfoList, a WeiXin token switches the filter from the paying UserId
            // to the owning AccounOfId. Here school_id is compared directly, with no account
            // lookup.
            WeiXinTokenInfo wixitoken = weiXinTokenInfoManager.Query().FirstOrDefault(c => c.UserId == school_id);
            Expression<Func<PaymentsBill, bool>> expression = null;
            if (wixitoken == null)
            {
                expression = c => c.EndTime > beginTime.GetDateTime() && c.EndTime < endTime.GetDateTime() && c.UserId == school_id;
            }
            else
            {
                expression = c => c.EndTime > beginTime.GetDateTime() && c.EndTime < endTime.GetDateTime() && c.AccounOfId == school_id;
            }
            // The export is not paged. Every bill in the range is loaded and ordered by AddTime,
            // while the grid orders by EndTime.
            List<PaymentsBill> paymentsInfoLists = paymentsInfoManager.Query().Where(expression).OrderByDescending(c => c.AddTime).ToList();
            List<PaymentsInfoListToExcel> paymentsInfoListToExcels = new List<PaymentsInfoListToExcel>();
            DataMapper mapper = new DataMapper(false);
            // Sequence number shown in the first Excel column. It starts at 1 for the first row.
            int number = 0;
            foreach (var item in paymentsInfoLists)
            {
                var name = userSortManager.Load(item.UserId);
                var userName = "未知账号";
                if (name != null)
                {
                    userName = name.deptname;
                }
                number++;
                PaymentsInfoListToExcel ly = new PaymentsInfoListToExcel();
                mapper.Copy(item, ly);
                ly.NumberId = number;
                ly.UserName = userName;
                // EndTime is shifted by timeZone hours for display, the same way as on the grid.
                ly.EndTime = Convert.ToDateTime(ly.EndTime).AddHours(timeZone);
                // The enum name of the trade state is turned into its Chinese label by
                // SetTradeState. A name with no mapping yields an empty cell.
                ly.TradeState = SetTradeState(item.TradeState.ToString());
                var accounOf = userSortManager.Load(item.AccounOfId);
                ly.AccounOf = accounOf == null ? "未知账号" : accounOf.deptname;
                ly.TerminalType = SetTerminalType(item.TerminalType.ToString());
                // TotalFee is stored in hundredths and shown as a two-decimal amount rounded away
                // from zero. For example, 1999 becomes 19.99.
                ly.TotalFee = Math.Round(item.TotalFee / 100.00, 2, MidpointRounding.AwayFromZero);
                paymentsInfoListToExcels.Add(ly);
            }
            return paymentsInfoListToExcels;
        }
        /// <summary>
        /// 设置订单状态
        /// </summary>
        /// <param name="tradeState"></param>
        /// <returns></returns>
        [Obsolete("未翻译")]
        public string SetTradeState(string tradeState)
        {
            // Maps WeChat Pay trade-state codes to Chinese labels. The match is exact and
            // case-sensitive, and any unmatched value, null included, returns an empty string.
            string setTradeState = "";
            switch (tradeState)
            {
                case "NOTPAY":
                    setTradeState = "未支付";
                    break;
                case "SUCCESS":
                    setTradeState = "支付成功";
                    break;
                case "REFUND":
                    setTradeState = "转入退款";
                    break;
                case "CLOSED":
                    setTradeState = "已关闭";
                    break;
                case "REVOKED":
                    setTradeState = "已撤销";
                    break;
                case "USERPAYING":
                    setTradeState = "用户支付中";
                    break;
                case "PAYERROR":
                    setTradeState = "支付失败";
                    break;
            }
            return setTradeState;
        }
        /// <summary>
        /// 二维码出货数据
        /// </summary>
        /// <param name="sortId"></param>
        /// <returns></returns>
        public List<QRCodeInfoManageToExcelDto> GetQRCodeInfoManageToExcel(Guid sortId, double timeZone)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<QRCodeInfo, Guid> qRCodeInfoManager = factory.CreateQRCodeInfo();
            // Loads every QR code owned by the account in one query, with no paging and no
            // ordering.
            List<QRCodeInfo> qRCodeInfoLists = qRCodeInfoManager.Query().Where(c => c.UserId == sortId).ToList();
            List<QRCodeInfoManageToExcelDto> qRCodeInfoManageToExcels = new List<QRCodeInfoManageToExcelDto>();
            int number = 0;
            foreach (var item in qRCodeInfoLists)
            {
                // Row numbers follow the order the query returned, starting at 1.
                number++;
                QRCodeInfoManageToExcelDto qs = new QRCodeInfoManageToExcelDto();
                qs.Id = item.QRCodeId.ToString();
                qs.NumberId = number;

                // The exported QR column is the scan URL built from the record's Id in "n" format,
                // which is 32 hex digits with no hyphens.
                qs.QRCode = GetURL(item.Id.ToString("n"));
                qs.AddTime = item.AddTime.GetDateTime().AddHours(timeZone).ToString();
                // An ActiveTime of 0 means the code has never been activated and is shown as 未激活.
                // Any other value is converted with GetDateTime and shifted by timeZone hours.
                qs.ActiveTime = item.ActiveTime == 0 ? "未激活" : item.ActiveTime.GetDateTime().AddHours(timeZone).ToString();
                qRCodeInfoManageToExcels.Add(qs);
            }
            return qRCodeInfoManageToExcels;
        }
        /// <summary>
        /// 获取全部产品管理页面上的记录列表转换为Excel
        ///  </summary>
        /// <param name="list">设备用户列表</param>
        /// <param name="timeZone">时差</param>
        /// <param name="userSort">账户</param>
        /// <param name="i">序号</param>
        /// <returns></returns>
        public List<ProductToAllExcellDto> GetProductToAllExcell(List<GpsUser> list, double timeZone, GpsUserSort userSort, ref int i)
        {
            // Builds Excel rows for a batch of devices that all belong to one account. The ref
            // counter i carries the numbering across batches, so a caller can export several lists
            // into one sheet with continuous numbers.
            Raldatro.GpsBasicsBll.UserInfo.GpsEquipmentBll equipmentBll = new Raldatro.GpsBasicsBll.UserInfo.GpsEquipmentBll();
            List<ProductToAllExcellDto> productToAllExcellDtos = new List<ProductToAllExcellDto>();
            GpsStatusBll gpsStatusBll = new GpsStatusBll();
            foreach (var item in list)
            {
                if (item == null)
                    continue;
                // The counter moves forward before the status check below. A device with no status
                // record therefore still uses up a number, leaving a gap in the sequence.
                i++;
                GpsModel.States.GpsEquipment equipment = equipmentBll.LoadOrDefault(item.macid);
                GpsModel.States.GpsStatus gpsStatus = gpsStatusBll.LoadOrDefault(item.macid);
                // Devices with no GPS status record are left out of the export.
                if (gpsStatus == null)
                    continue;
                var dt = gpsStatus.GpsTime == null ? "" : DiffTime(gpsStatus.GpsTime.Value, item.AddTime);
                // Dates are shifted by timeZone hours and cut to yyyy-MM-dd. A device with no GPS
                // time shows 未启用 in lTimes.
                ProductToAllExcellDto pts = new ProductToAllExcellDto
                {
                    id = i,
                    macid = item.fullName,
                    imei = item.macid,
                    deepth = userSort.deptname,
                    macname = equipment == null ? "" : equipment.macname,
                    paymentTime = item.blockdate.AddHours(timeZone).Date.ToString("yyyy-MM-dd"),
                    chargeTime = item.out_time.AddHours(timeZone).Date.ToString("yyyy-MM-dd"),
                    addtime = item.AddTime.AddHours(timeZone).Date.ToString("yyyy-MM-dd"),
                    lTimes = gpsStatus.GpsTime == null ? "未启用" : gpsStatus.GpsTime.Value.ToShortDateString(),
                    time = item.AddTime.AddHours(timeZone).Date.ToString("yyyy-MM-dd"),
                };
                productToAllExcellDtos.Add(pts);
            }
            return productToAllExcellDtos;
        }
        /// <summary>
        /// 获取时间差到年月日
        /// </summary>
        /// <param name="maxTime"></param>
        /// <param name="minTime"></param>
        /// <returns></returns>
        public string DiffTime(DateTime maxTime, DateTime minTime)
        {
            // PhyIntervalDateTime takes the later time first and the earlier time second. Its
            // year, month and day parts are put into a Chinese 年月日 string.
            PhyIntervalDateTime dt = new PhyIntervalDateTime(maxTime, minTime);
            return string.Format("{0}年{1}月{2}日", dt.PhyYears, dt.PhyMonths, dt.PhyDays);
        }
        /// <summary>
        /// 获取产品管理页面上的记录列表To产品Excel
        /// </summary>
        /// <param name="list"></param>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        public List<ProductToExcelDto> GetProductToExcel(List<GpsUser> list, double timeZone)
        {
            Raldatro.GpsBasicsBll.UserInfo.GpsEquipmentBll equipmentBll = new Raldatro.GpsBasicsBll.UserInfo.GpsEquipmentBll();
            int i = 0;
            List<ProductToExcelDto> productToExcelDtos = new List<ProductToExcelDto>();
            // ICCIDs for all devices in the list are fetched in one dictionary call before the
            // loop, instead of one lookup per device.
            var dict = new Raldatro.GpsBasicsBll.UserInfo.GpsUserServerConfigBll().LoadOrDefaultDict(list.Select(row => row.macid).ToArray());
            foreach (var item in list)
            {
                if (item == null)
                    continue;
                string iccid = "";
                GpsModel.States.GpsUserServerConfig gpsUserServerConfig;
                // The ICCID is filled only when the dictionary has a non-null config for the IMEI;
                // otherwise the cell stays empty.
                if (dict.TryGetValue(item.macid, out gpsUserServerConfig))
                    if (gpsUserServerConfig != null) iccid = gpsUserServerConfig.ICCID.TrimNull();
                // Numbering restarts at 1 for every call, unlike GetProductToAllExcell, which
                // continues a counter passed in by the caller.
                i++;
                GpsModel.States.GpsEquipment equipment = equipmentBll.LoadOrDefault(item.macid);
                ProductToExcelDto pts = new ProductToExcelDto
                {
                    id = i,
                    fullName = item.fullName,
                    imei = item.macid,
                    sim = item.sim.TrimNull(),
                    iccid = iccid,
                    macname = equipment == null ? "" : equipment.macname,
                    factory_date = item.factory_date.AddHours(timeZone).Date.ToString("yyyy-MM-dd"),
                    addtime = item.AddTime.AddHours(timeZone).Date.ToString("yyyy-MM-dd"),
                    out_time = item.out_time.AddHours(timeZone).Date.ToString("yyyy-MM-dd"),
                    blockdate = item.blockdate.AddHours(timeZone).Date.ToString("yyyy-MM-dd"),
                };
                productToExcelDtos.Add(pts);
            }
            return productToExcelDtos;
        }
        /// <summary>
        /// Builds the URL a QR code points to from the Id text passed in. The host comes from the
        /// QRCodeDomain app setting.
        /// </summary>
        private string GetURL(string id)
        {
            string key = System.Configuration.ConfigurationManager.AppSettings["QRCodeKey"];
            byte[] buffer = System.Text.Encoding.UTF8.GetBytes(id + key);
            SHA256CryptoServiceProvider sha256 = new SHA256CryptoServiceProvider();
            byte[] EnBuffer = sha256.ComputeHash(buffer);
            var url = string.Format("http://{0}/ts/?Id={1}", System.Configuration.ConfigurationManager.AppSettings["QRCodeDomain"], id);
            return url;
        }
        //设置订单的终端类型
        public string SetTerminalType(string terminalType)
        {
            // Maps the terminal-type enum name to its Chinese label. Unknown names return an empty
            // string.
            string setTerminalType = "";
            switch (terminalType)
            {
                case "WeiXin":
                    setTerminalType = "微信公众号";
                    break;
                case "App":
                    setTerminalType = "App";
                    break;
                case "Web":
                    setTerminalType = "网站";
                    break;
            }
            return setTerminalType;
        }
        /// <summary>
        /// 基站定位列表
        /// </summary>
        /// <param name="wherestr"></param>
        /// <param name="total"></param>
        /// <param name="PageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="totalCount"></param>
        /// <param name="TotalPageCount"></param>
        /// <returns></returns>
        [Obsolete("过期方法")]
        public StringBuilder gpsCellLatlngList(string wherestr, int total, int PageSize, int currentPage, ref int? totalCount, ref int? TotalPageCount, int order)
        {
            // Base-station location list. Filtering, paging and ordering are all done by the
            // stored procedure from the raw where string and the order value.
            DataRaldatroVMSDataContext db = new DataRaldatroVMSDataContext();
            StringBuilder sb = new StringBuilder();
            // A total of 0 is always sent to the procedure, whatever the caller passes. The
            // procedure fills the two ref counts.
            List<sp_gpsCellLatlngListResult> engineresult = db.sp_gpsCellLatlngList(wherestr, 0, PageSize, currentPage, ref totalCount, ref TotalPageCount, order).ToList();
            int temp = 0;
            // The total is written before the rows are read. A null totalCount therefore shows as
            // an empty string.
            sb.Append("{\"total\":\"" + totalCount.ToString() + "\",\"rows\":[");
            foreach (sp_gpsCellLatlngListResult cellresult in engineresult)
            {
                temp = 1;
                sb.Append("{id:\"" + cellresult.id.ToString() + "\",mcc:\"" + cellresult.mcc.ToString() + "\",mnc:\"" + cellresult.mnc.ToString() + "\",macid:\"" + cellresult.macid + "\",lac:\"" + cellresult.lac.ToString() + "\",cell:\"" + cellresult.cell.ToString() + "\",lat:\"" + cellresult.lat.ToString() + "\",lng:\"" + cellresult.lng.ToString() + "\",title:\"" + JsonEscape(cellresult.title) + "\",sdatetime:\"" + cellresult.sdatetime.ToString() + "\"},");
            }
            // The reply has only total and rows, with no summary block. The trailing comma is cut
            // only when at least one row was written.
            return sb.Remove(sb.Length - temp, temp).Append("]}");
        }
        /// <summary>
        /// POI
        /// </summary>
        /// <param name="wherestr"></param>
        /// <param name="RecorderCount"></param>
        /// <param name="ppage"></param>
        /// <param name="currentPage"></param>
        /// <param name="total"></param>
        /// <param name="totalPageCount"></param>
        /// <returns></returns>
        public StringBuilder getpoiList(Expression<Func<GpsPOIList, bool>> wherestr, int RecorderCount, int ppage, int currentPage, ref int? total, ref int? totalPageCount)
        {
            int i = 0;
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsPOIList, Guid> repoGpsPOIList = factory.CreateGpsPOIList();
            // POIs are paged newest first by Addtime, using the expression passed in as the
            // filter.
            var ret = repoGpsPOIList.Page(currentPage, ppage, row => row.OrderByDescending(c => c.Addtime), wherestr);
            StringBuilder sb = new StringBuilder();
            total = ret.TotalCount;
            // totalPageCount receives the number of POIs on the returned page, not a number of
            // pages.
            totalPageCount = ret.List.Count();
            sb.Append("{\"total\":\"" + ret.TotalCount.ToString() + "\",\"rows\":[");
            foreach (GpsPOIList item in ret.List)
            {
                // A null Remark becomes an empty string. Lat and Lng are written as stored, with
                // no map conversion, unlike getpoiALLList.
                sb.Append("{id:\"" + item.Id.ToString() + "\",userid:\"" + item.UserId.ToString() + "\",poiname:\"" + JsonEscape(item.POIName) + "\",PoiType:\"" + item.POIType.ToString() + "\",lat:\"" + item.Lat.ToString() + "\",lng:\"" + item.Lng.ToString() + "\",addtime:\"" + item.Addtime.ToString() + "\",remark:\"" + (item.Remark == null ? "" : JsonEscape(item.Remark)) + "\"},");
                i = 1;
            }
            return sb.Remove(sb.Length - i, i).Append("]}");
        }
        /// <summary>
        /// 获取全部兴趣点
        /// </summary>
        /// <param name="quer"></param>
        /// <returns></returns>
        public StringBuilder getpoiALLList(List<GpsPOIList> quer, string custid, string mapType, string language)
        {
            // Writes every POI passed in, with no paging. The total is the list count.
            StringBuilder sb = new StringBuilder();
            sb.Append("{\"total\":\"" + quer.Count.ToString() + "\",rows:[");
            int temp = 0;
            foreach (var item in quer)
            {
                // Each stored coordinate is converted for the requested map type and language
                // before output. The converted latitude and longitude are written in place of the
                // stored ones.
                var poin = Revision.LatLongToMars(item.Lng, item.Lat, mapType, language);
                sb.Append("{id:\"" + item.Id.ToString() + "\",userid:\"" + item.UserId.ToString() + "\",poiname:\"" + JsonEscape(item.POIName) + "\",PoiType:\"" + item.POIType.ToString() + "\",addtime:\"" + item.Addtime.ToString() + "\",remark:\"" + JsonEscape(item.Remark) + "\",lat:\"" + poin.Latitude.ToString() + "\",lng:\"" + poin.Longitude.ToString() + "\"},");
                temp = 1;
            }
            return sb.Remove(sb.Length - temp, temp).Append("]}");
        }
        /// <summary>
        /// 获取下级账户树列表
        /// </summary>
        /// <param name="cust_id">上级账户Id</param>
        /// <param name="session"></param>
        /// <param name="isMonitor"></param>
        /// <returns></returns>
        public string getTreeList(Guid cust_id, LogingSession session, bool isMonitor)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUserSort, Guid> repoGpsUserSort = factory.CreateGpsUserSort();
            // Takes the direct children of cust_id only, not deeper levels. Sorting by deptname
            // happens in memory after the query.
            var querlist = repoGpsUserSort.Query().Where(row => row.ParentID == cust_id).ToList().OrderBy(o => o.deptname).ToList();
            List<object> oblist = new List<object>();
            Raldatro.GpsBasicsBll.UserSort.GpsUserSortBll userSortBll = new Raldatro.GpsBasicsBll.UserSort.GpsUserSortBll();
            //统计子账号数量
            var dic = isMonitor ? userSortBll.GetDeptnameAndCount(querlist) : userSortBll.GetDeptnameAndCount(querlist, session.Role);
            // The dictionary from GetDeptnameAndCount maps each child Id to its display label with
            // a count. In monitor mode the role-free overload is used; otherwise the session role
            // is passed in.
            string temp;
            foreach (var item in querlist)
            {
                temp = string.Empty;
                // A child with no entry in the dictionary falls back to its plain deptname.
                if (!dic.TryGetValue(item.Id, out temp))
                    temp = item.deptname;
                // Each node uses the field names the tree widget reads. The label goes in
                // platenumber, the username in email, and isParent is the string "true" or
                // "false", taken from the ParentNode flag.
                oblist.Add(new { id = item.Id.ToString(), platenumber = temp, email = item.username, pId = item.ParentID, isParent = item.ParentNode ? "true" : "false" });
            }
            // The anonymous objects are serialized with the ToJson extension, giving a JSON array.
            return oblist.ToJson();

        }
        /// <summary>
        /// 查看消息列表
        /// </summary>
        /// <param name="wherestr"></param>
        /// <param name="total"></param>
        /// <param name="ppage"></param>
        /// <param name="currentPage"></param>
        /// <param name="totalCount"></param>
        /// <param name="totalPageCount"></param>
        /// <returns></returns>
        public StringBuilder viewMessageList(string wherestr, int? total, int? ppage, int? currentPage, ref int? totalCount, ref int? totalPageCount)
        {
            DataRaldatroVMSDataContext db = new DataRaldatroVMSDataContext();
            // The stored procedure filters and pages the messages, and sets both ref counts.
            List<sp_viewMessageResult> evtresult = db.sp_viewMessage(wherestr, total, ppage, currentPage, ref totalCount, ref totalPageCount).ToList();
            StringBuilder sb = new StringBuilder();
            int temp = 0;
            sb.Append("{\"total\":\"" + totalCount.ToString() + "\",\"rows\":[");
            foreach (sp_viewMessageResult item in evtresult)
            {
                temp = 1;
                // Every key here is quoted. Title, content and sender name are escaped, while the
                // send time, status and id are written as their ToString text.
                sb.Append("{\"title\": \"" + JsonEscape(item.title) + "\",\"sendTime\": \"" + item.send_time.ToString() + "\",\"content\": \"" + JsonEscape(item.context) + "\",\"sendername\": \"" + JsonEscape(item.deptname) + "\",\"status\": \"" + item.receiveState.ToString() + "\",\"id\": \"" + item.id.ToString() + "\"},");
            }
            // Same trailing-comma trim and closing as the other grid lists. The reply has no
            // summary block.
            return sb.Remove(sb.Length - temp, temp).Append("]}");
        }
    }
}
