/*
 * Registers an end-customer account under a parent account named in the AppAddAccount setting.
 * Registere rejects a user name that is already taken. It builds the entity with the email stored
 * in deptname and a ParentPath that extends the parent's, then commits. Only after a commit that
 * affects rows does it publish an AddGpsUserSortEvent through EventNotice. Exceptions are logged
 * and, like a commit of zero rows, end as ResultError.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.Framework.Infrastructure.Extend;
using Raldatro.Framework.Log;
using Raldatro.GpsBasicsBll.Events.Datas.UserSorts;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Repositories;
using Raldatro.XMLSystem;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserSort
{
  public  class RegisterNewLxBll
    {
        public ErrMessgeDto Registere(string email, string userName, string password, string phone)
        {
            try
            {
                var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var gpsUserSortRepository = repositoryFactory.CreateGpsUserSort();
                // SingleOrDefault throws if the name already occurs more than once; the catch
                // below turns that into ResultError.
                var checkUserName = gpsUserSortRepository.Query().SingleOrDefault(row => row.username == userName);
                if (checkUserName != null)
                {
                    return ErrMessgeDto.UsernameExisted;
                }
                var parentUserName = XMLAPI.confings("AppAddAccount");
                // An empty setting stops registration before any parent lookup.
                if (parentUserName == "")
                    return ErrMessgeDto.NoSetDtackAccount;
                var parentEntity = gpsUserSortRepository.Query().SingleOrDefault(row => row.username == parentUserName);
                var entity = new GpsUserSort();
                entity.deptname = email;
                entity.password = password;
                entity.username = userName;
                entity.tel = phone;
                entity.grade = (int)GpsUserSortGradeEnum.EndCustomers;
                // The configured parent must exist; a missing one throws here, and the exception
                // is reported as ResultError.
                entity.ParentID = parentEntity.Id;
                // The new path is the parent's path plus the parent's id, e.g. parent path [A, B]
                // and parent P give [A, B, P].
                entity.ParentPath.AddRange(parentEntity.ParentPath);
                entity.ParentPath.Add(parentEntity.Id);
                entity.ParentNode = false;
                gpsUserSortRepository.Insert(entity);
                if (repositoryFactory.GetUnitOfWork().Commit() > 0)
                {
                    EventNotice(new AddGpsUserSortEvent()
                    {
                        AddId = entity.Id,
                        TargetId = parentEntity.Id
                    });
                    return ErrMessgeDto.ResultSuccess;
                }

            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message,ex);
            }
            return ErrMessgeDto.ResultError;
        }


        /// <summary>
        /// Add事件通知
        /// </summary>
        /// <param name="addGpsUserSortEvent"></param>
        private void EventNotice(AddGpsUserSortEvent addGpsUserSortEvent)
        {
            Framework.ToolKit.Event.EventBus.Instance.Publish(addGpsUserSortEvent);
        }
    }
}
