/*
 * Deletes a batch of ChangeCar records named in a comma-separated Guids parameter and lowers each
 * affected user's ChangeCar tally in the appointment-count table to match. The handler loads the
 * matching records and counts deletions per user while marking each one for deletion. It then
 * reduces the matching count rows by those totals and commits everything in one unit of work at
 * the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel.User4s;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel.Responses;
using Raldatro.GpsBasicsBll;
using Raldatro.Application.Api.VerifyAttribute;
using Newtonsoft.Json.Linq;
using Raldatro.Framework.Log;
using Raldatro.XMLSystem;
using Raldatro.Framework.ToolKit;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 此接口用于删除转发
    /// </summary>
    [VerifyAuth(true)]
    public class DeleteChangeCars : ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.DeleteChangeCars;
            }
        }
        protected override object HandleRequest()
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var changecarRepo = factory.CreateChangeCar();
            var countRepo = factory.CreateAppointmentCount();
            string Guids = GetParameters("Guids");
            // Every piece must parse as a Guid, or Guid.Parse throws. An empty segment left by a
            // trailing comma also throws.
            string[] guids_array = Guids.Split(',');
            List<Guid> ids = new List<Guid>();
            foreach (string Id in guids_array)
            {
                ids.Add(Guid.Parse(Id));
            }
            // Ids with no matching record drop out here, so the tallies below reflect only records
            // that were found.
            List<ChangeCar> chanegCars = changecarRepo.Query().Where(o => ids.Contains(o.Id)).ToList();
            var userIds = new List<Guid>();
            var counts = new Dictionary<Guid, int>();
            foreach (var chanegCar in chanegCars)
            {
                // For example, three records for user A and one for B give counts {A:3, B:1} and
                // userIds [A, B], so A's count row drops by 3 and B's by 1.
                if (counts.ContainsKey(chanegCar.UserId))
                {
                    counts[chanegCar.UserId]++;
                }
                else
                {
                    userIds.Add(chanegCar.UserId);
                    counts.Add(chanegCar.UserId, 1);
                }
                changecarRepo.Delete(chanegCar);
            }
            var counts2 = countRepo.Query().Where(row => userIds.Contains(row.UserId)).ToList();
            foreach (var count in counts2)
            {
                count.ChangeCar -= counts[count.UserId];
                countRepo.Update(count);
            }
            // This single commit covers both the deletions and the count updates.
            factory.GetUnitOfWork().Commit();
            object response = Response.Success("删除成功");
            return response;
        }
    }
}
