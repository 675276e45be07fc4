/*
 * Lists the QR codes owned by one user, but only those with a non-empty OldParentId. Each kept
 * code becomes a DTO holding the code's row Id as a string and its plate number. Codes without an
 * OldParentId, or with one equal to Guid.Empty, are left out. The result is therefore often
 * shorter than the user's full code list.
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



namespace Raldatro.GpsBasicsBll.DraveNex
{
    /// <summary>
    /// 查找车乐帮码集合
    /// </summary>
    public class GetQRCodeListBll
    {
       
        /// <summary>
        /// 查询所有二维码
        /// </summary>
        public List<GetQRCodeListDto> GetQRCodeList(Guid login_Id)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var qRCodeRepo = repositoryFactory.CreateQRCodeInfo();
            // All codes owned by login_Id are read into memory, then filtered in the loop below.
            var qs = qRCodeRepo.Query().Where(c => c.UserId == login_Id).ToList();
            List<GetQRCodeListDto> list = new List<GetQRCodeListDto>();

            foreach (QRCodeInfo g in qs)
            {
                if (g == null)//如果查询结果为空，停止执行
                {
                    continue;
                }
                // Both null and Guid.Empty count as having no previous parent, and such codes are
                // skipped.
                if (g.OldParentId != null && g.OldParentId.Value != Guid.Empty)
                {
                    GetQRCodeListDto reDto = new GetQRCodeListDto();
                    // QRCodeId here holds the row Guid in the default hyphenated format, not the
                    // numeric QRCodeId field.
                    reDto.QRCodeId = g.Id.ToString();
                    reDto.PlateNumber = g.PlateNumber;
                    list.Add(reDto);

                }

            }
            return list;
        }

    }
}
