/*
 * Manages push service entries through the PushServiceList repository, using DataMapper to copy
 * between PushServiceDto and the entity. Edit inserts or updates and Del deletes; both report OK
 * only when the unit-of-work commit returns a positive count. Single and List map entities back to
 * DTOs.
 */
using Raldatro.Framework.Data;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Dtos.OutputDtos;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Repositories;
using Raldatro.LocationService.Repositories.PersistentCache;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.OtherConfig
{
    public class PushServiceBll
    {
        /// <summary>
        /// id is used only to look up an existing entity; a new entity gets its fields from data
        /// alone. Both paths commit through the shared unit of work.
        /// </summary>
        public ApiErrDto Edit(Guid id, PushServiceDto data)
        {
            var repoFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repoPushServiceList = repoFactory.CreatePushServiceList();

            var mapper = new DataMapper(false);

            var model = repoPushServiceList.Load(id);
            if (null == model)
            {
                model = new PushServiceList();
                mapper.Copy(data, model);
                repoPushServiceList.Insert(model);
            }
            else
            {
                mapper.Copy(data, model);
                repoPushServiceList.Update(model);
            }

            var commitCount = repoFactory.GetUnitOfWork().Commit();

            return 0 < commitCount ? ApiErrDto.OK : ApiErrDto.InternalServerError;
        }

        public ApiErrDto Del(Guid id)
        {
            var repoFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repoPushServiceList = repoFactory.CreatePushServiceList();

            var model = repoPushServiceList.Load(id);
            repoPushServiceList.Delete(model);

            var commitCount = repoFactory.GetUnitOfWork().Commit();

            return 0 < commitCount ? ApiErrDto.OK : ApiErrDto.InternalServerError;
        }

        public PushServiceDto Single(Guid id)
        {
            var repoFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repoPushServiceList = repoFactory.CreatePushServiceList();
            var mapper = new DataMapper(false);

            var model = repoPushServiceList.Load(id);
            var dto = new PushServiceDto();
            mapper.Copy(model, dto);
            return dto;
        }

        public List<PushServiceDto> List()
        {
            var repoFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();

            var repoPushServiceList = repoFactory.CreatePushServiceList();

            var mapper = new DataMapper(false);


            // Loads every entry, with no filter or paging.
            var models = repoPushServiceList.Query().ToList();
            var dtos = new List<PushServiceDto>();

            foreach (var model in models)
            {
                var dto = new PushServiceDto();
                mapper.Copy(model, dto);
                // Each UpTime is shifted forward by 8 hours, so 02:00 becomes 10:00. Single
                // returns the stored value unshifted, so the two methods can show different times
                // for the same entry.
                dto.UpTime = dto.UpTime.AddHours(8);
                dtos.Add(dto);
            }
            return dtos;
        }

    }
}
