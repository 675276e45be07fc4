/*
 * Returns one page of QR code records for a customer, but only if the login user is that customer
 * or one of its ancestors. A failed permission check returns an empty summary rather than an
 * error. Otherwise the repository pages the rows newest first by AddTime, optionally filtered by a
 * search string. Each row is then mapped to a display DTO with times shifted by the caller's
 * timeZone. Any exception is logged and the method returns null, so callers must handle a null
 * result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Repositories;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.GpsModel.DraveNex;
using Raldatro.LocationService.Dtos.DraveNexDtos;
using Raldatro.Framework.Log;
using Raldatro.Framework.FileStore;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.Framework.Repositories;
using Raldatro.Framework.Infrastructure;
using Raldatro.Framework.Data;

namespace Raldatro.GpsBasicsBll.DraveNex
{
    /// <summary>
    /// 查找所有码的BLL
    /// </summary>
    public class GetQRCodeInfoListBll
    {
        

        /// <summary>
        /// 查询所有的车乐帮二维码
        /// </summary>
        public GetQRCodeInfoListDto GetQRCodeInfoList(Guid loginId, GetProductManageParameterDto dto,double timeZone)
        {

            int totalPage = 0;
            int totalCount = 0;
            try
            {
                var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();

                var qrcode = repositoryFactory.CreateQRCodeInfo();
                var userSort = repositoryFactory.CreateGpsUserSort();
                var supplier = repositoryFactory.CreateSupplier();
                var QrcodeInfoListDtoTmp = new GetQRCodeInfoListDto();
                // A customer id that matches no user is handled the same way as a customer the
                // login user may not see.
                var custSort = userSort.Query().FirstOrDefault(o => o.Id == dto.custid);
                if (custSort == null || !custSort.IsOwnOrParentId(loginId))
                {
                    // The empty result still echoes the requested page and page size, with zero
                    // totals and no rows.
                    QrcodeInfoListDtoTmp.summary.currentPage = dto.currentPage;
                    QrcodeInfoListDtoTmp.summary.totalCount = 0;
                    QrcodeInfoListDtoTmp.summary.totalPageCount = 0;
                    QrcodeInfoListDtoTmp.summary.pageSize = dto.ppage;
                    QrcodeInfoListDtoTmp.total = 0;
                    return QrcodeInfoListDtoTmp;
                }
                // The base filter keeps only codes owned by dto.custid. A non-empty info string
                // narrows it to rows whose LinkTel or PlateNumber contains that text.
                System.Linq.Expressions.Expression<Func<QRCodeInfo, bool>> where = row => row.UserId == dto.custid;
                if (!string.IsNullOrEmpty(dto.info))
                {
                    where = row => row.UserId == dto.custid && (row.LinkTel.Contains(dto.info) || row.PlateNumber.Contains(dto.info));
                }
                // The cast exposes the Page helper. Pages are taken from the newest AddTime first,
                // with dto.currentPage and dto.ppage passed straight through.
                var pageResult = ((IQuery<QRCodeInfo>)qrcode).Page(dto.currentPage, dto.ppage, row => row.OrderByDescending(o => o.AddTime), where);
               
                    totalCount = pageResult.TotalCount;
                    // The request dto is changed here: its total is overwritten with the
                    // repository count.
                    dto.total = totalCount;
                    // Page count is rounded up. For example, 45 rows with ppage 10 gives 4.5,
                    // which becomes 5. A ppage of 0 divides by 0.0 and never reaches a normal page
                    // count.
                    totalPage = (int)Math.Ceiling(dto.total / (dto.ppage * 1.0));

                var dataMapper = new DataMapper();

                if (pageResult.TotalCount > 0)
                {
                    foreach (Raldatro.GpsModel.DraveNex.QRCodeInfo row in pageResult.List)
                    {

                        var sort = userSort.Load(row.UserId);
                        QRCodeInfoDto reDto = new QRCodeInfoDto();
                        // An ActiveTime of 0 is shown as the literal text 未激活 instead of a date.
                        // Other values are converted and shifted by timeZone hours before
                        // formatting.
                        reDto.ActiveTime = row.ActiveTime == 0 ? "未激活" : row.ActiveTime.GetDateTime().AddHours(timeZone).ToString();
                        reDto.AddTime = row.AddTime.GetDateTime().AddHours(timeZone).ToString();
                        // The "n" format writes the Guid as 32 hex digits with no hyphens.
                        reDto.Id = row.Id.ToString("n");
                        reDto.LinkTel = row.LinkTel;
                        reDto.PlateNumber = row.PlateNumber;
                        reDto.QRcodeId = row.QRCodeId;
                        // The DTO's QRCodeType takes the row's QRCodeModel value.
                        reDto.QRCodeType = row.QRCodeModel;
                        QrcodeInfoListDtoTmp.rows.Add(reDto);
                    }

                }


                

                QrcodeInfoListDtoTmp.summary.currentPage = dto.currentPage;
                QrcodeInfoListDtoTmp.summary.totalCount = totalCount;
                QrcodeInfoListDtoTmp.summary.totalPageCount = totalPage;
                QrcodeInfoListDtoTmp.summary.pageSize = dto.ppage;
                QrcodeInfoListDtoTmp.total = totalCount;
                return QrcodeInfoListDtoTmp;

            }
            catch (Exception ex)
            {
                // The exception is logged, and the caller receives null rather than a partial
                // result.
                Logger.Error(ex.Message, ex);
                return null;
            }






        }




    }
}
