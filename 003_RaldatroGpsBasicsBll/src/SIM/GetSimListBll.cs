/*
 * Returns one page of SIM records for a customer node that the login id is allowed to see, ordered
 * by ActivaTionCardDate newest first. An optional text filter matches part of the ICCID or SIM
 * number. Each record becomes a DTO whose numbers and dates are preformatted strings and which
 * carries its supplier's name. A paging summary is then filled in. Both a failed permission check
 * and an exception return null.
 */
using Raldatro.Framework.Data;
using Raldatro.Framework.Log;
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel.SIM;
using Raldatro.LocationService.Dtos.SIMDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.SIM
{
    /// <summary>
    /// 获取SIM卡列表
    /// </summary>
    public class GetSIMListBll
    {
        /// <summary>
        /// 获取SIM卡列表
        /// </summary>
        /// <param name="loginId"></param>
        /// <param name="dto"></param>
        /// <returns></returns>
        public GetSIMManageDto GetSIMList(Guid loginId, LocationService.Dtos.UserInfo.GetProductManageParameterDto dto)
        {
            try
            {
                var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var sim = factory.CreateSIM();
                var supplierFactory = factory.CreateSupplier();
                var userorg = factory.CreateGpsUserSort().Load(dto.custid);
                // A missing node and a login id that fails IsOwnOrParentId both return null, the
                // same result as an error.
                if (userorg == null || !userorg.IsOwnOrParentId(loginId))
                {
                    return null;
                }
                var result = new GetSIMManageDto();
                // By default the filter only limits rows to the node. A non-empty info replaces it
                // with one that also needs info inside ICCID or SimCard, so "8986" matches any
                // ICCID containing it.
                System.Linq.Expressions.Expression<Func<SIMInfo, bool>> where = row => row.SortId == dto.custid;
                if (!string.IsNullOrEmpty(dto.info))
                {
                    where = row => row.SortId == dto.custid && (row.ICCID.Contains(dto.info) || row.SimCard.Contains(dto.info));
                }
                var total = 0;
                // GetResult returns only the rows of currentPage, each page holding ppage rows. It
                // also writes the count of all matching rows into total through ref.
                var list = sim.Page().Where(where).OrderByDescending<DateTime>(o => o.ActivaTionCardDate).Size(dto.ppage).GetResult(ref total, dto.currentPage);
                // Rounds up, so total 45 with ppage 20 gives 2.25, which becomes 3 pages.
                var totalPage = (int)Math.Ceiling(total / (dto.ppage * 1.0));
                DataMapper datamapping = new DataMapper(false);
                var supdict = new Dictionary<Guid, GpsModel.SIM.Supplier>();
                foreach (var item in list)
                {
                    var resultSIM = new SIMDto();
                    datamapping.Copy(item, resultSIM);
                    resultSIM.UserName = userorg.deptname;
                    resultSIM.SortId = item.SortId;
                    GpsModel.SIM.Supplier sup;
                    if (!supdict.TryGetValue(item.SupplierId, out sup))
                    {
                        sup = supplierFactory.Load(item.SupplierId);
                        // A record whose supplier cannot be loaded is left out of rows, but it is
                        // still counted in total.
                        if (sup == null)
                        {
                            continue;
                        }
                    }
                    resultSIM.SupplierName = sup.SuppplierName;
                    // Nullable values become an empty string when absent. With "#0.00", 5 becomes
                    // "5.00" and 0.5 becomes "0.50".
                    resultSIM.InitalFace = item.InitalFace.HasValue ? item.InitalFace.Value.ToString("#0.00") : "";
                    resultSIM.Balance = item.Balance.HasValue ? item.Balance.Value.ToString("#0.0") : "";
                    // In a custom .NET format the "/" is replaced by the current culture's date
                    // separator, so the output can vary by culture.
                    resultSIM.ExpirationDate = item.ExpirationDate.HasValue ? item.ExpirationDate.Value.ToString("yyyy/MM/dd") : "";
                    resultSIM.ShutdownDate = item.ShutdownDate.HasValue ? item.ShutdownDate.Value.ToString("yyyy/MM/dd") : "";
                    resultSIM.TurnOnTime = item.TurnOnTime.HasValue ? item.TurnOnTime.Value.ToString("yyyy/MM/dd") : "";
                    resultSIM.SurplusFlow = item.SurplusFlow.HasValue ? item.SurplusFlow.Value.ToString("#0.0") : "";
                    // These two dates are not nullable, so they are always formatted.
                    resultSIM.LastActivationDate = item.LastActivationDate.ToString("yyyy/MM/dd");
                    resultSIM.ActivaTionCardDate = item.ActivaTionCardDate.ToString("yyyy/MM/dd");
                    resultSIM.IsShutdown = item.IsShutdown.HasValue ? item.IsShutdown.Value.ToString() : "";
                    resultSIM.Message = item.Message.ToString();
                    // The enum is sent as its numeric value, not its name.
                    resultSIM.SimType = ((int)item.SimType).ToString();
                    result.rows.Add(resultSIM);
                }
                // total is written both to the summary and to the top level, and both carry the
                // full match count, not the page size.
                result.summary.currentPage = dto.currentPage;
                result.summary.totalCount = total;
                result.summary.totalPageCount = totalPage;
                result.summary.pageSize = dto.ppage;
                result.total = total;
                return result;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.ToString(), null);
                return null;
            }
        }
    }
}
