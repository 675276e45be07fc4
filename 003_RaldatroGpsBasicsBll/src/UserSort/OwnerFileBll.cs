/*
 * Reads and saves the owner file for an equipment id. The file is stored as an OrderInformation
 * row and copied to and from OwnerFileDto with DataMapper.
 */
using Raldatro.Framework.Data;
using Raldatro.GpsModel;
using Raldatro.GpsModel.User;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class OwnerFileBll
    {
        /// <summary>
        /// 获取设备的车主档案
        /// </summary>
        /// <param name="equipmentId"></param>
        /// <returns></returns>
        public OwnerFileDto GetOwnerFile(Guid equipmentId)
        {
            IRepositoryFactory rFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repo = rFactory.CreateOrderInformation();
            var dto = new OwnerFileDto();
            var equipmentModel = repo.Query().Where(c => c.Id == equipmentId).FirstOrDefault();
            // An unknown id returns an empty DTO instead of null, so callers cannot tell a missing
            // record from an empty one.
            if (equipmentModel == null) return dto;
            var exp = new DataMapper(false);
            exp.Copy(equipmentModel, dto);
            return dto;
        }

        /// <summary>
        /// 修改车主档案
        /// </summary>
        /// <returns></returns>
        public bool ModifyoOwnerFile(OwnerFileDto dto)
        {
            IRepositoryFactory rFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repo = rFactory.CreateOrderInformation();
            var model = repo.Load(dto.Id);
            // A missing row is first inserted with only its Id and committed on its own, so the
            // update below targets a stored row.
            if (model == null)
            {
                model = new OrderInformation { Id = dto.Id };
                repo.Insert(model);
                rFactory.GetUnitOfWork().Commit();
            }
            var exp = new Framework.Data.DataMapper(false);
            // Copy moves matching DTO members onto the loaded entity before Update.
            exp.Copy(dto, model);
            repo.Update(model);
            var count = rFactory.GetUnitOfWork().Commit();
            // Only the count of this second commit decides the return value.
            if (count > 0)
            {
                return true;
            }
            return false;
        }
    }
}
