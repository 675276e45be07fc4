/*
 * Creates an end-customer account under the fixed parent account whose user name is register.
 * RegisterUserSort rejects a name already in use with UsernameOccupy and sets deptname to the user
 * name. It derives the path and depth from the parent, commits, and publishes an
 * AddGpsUserSortEvent only when the commit affects rows. Exceptions are logged and return
 * ResultError.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.Framework.Log;
using Raldatro.Framework.ToolKit.Event;
using Raldatro.GpsBasicsBll.Events.Datas.UserSorts;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Infrastructure;
using Raldatro.XMLSystem;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserSort
{
  public  class RegisterUserSortBll
    {
        public ErrMessgeDto RegisterUserSort(string username, string pwd)
        {
            try
            {
                #region 强密码配置
                var isOpenStrongPassword = XMLAPI.confings("StrongPassword");
                #endregion

                var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var gpsUserSortRepository = repositoryFactory.CreateGpsUserSort();
                // If no register account exists, the later tempParent access throws, which ends as
                // ResultError.
                var tempParent = gpsUserSortRepository.Query().FirstOrDefault(c => c.username == "register");
                if (gpsUserSortRepository.Query().FirstOrDefault(c => c.username == username) != null)
                {
                    return ErrMessgeDto.UsernameOccupy;
                }

                var sort = new GpsUserSort();
                sort.username = username;
                sort.password = pwd;
                sort.deptname = username;
                sort.ParentID = tempParent.Id;
                var parentPath = tempParent.ParentPath;
                // The child's path is the parent's path followed by the parent's id, and its depth
                // is one more, e.g. a parent at depth 2 gives depth 3.
                parentPath.Add(tempParent.Id);
                sort.deepth = tempParent.deepth + 1;
                sort.ParentPath = parentPath;
                sort.ParentNode = false;
                sort.grade = (int)GpsUserSortGradeEnum.EndCustomers;

                gpsUserSortRepository.Insert(sort);
                // Zero affected rows skips the event and falls through to ResultError.
                if (repositoryFactory.GetUnitOfWork().Commit() > 0)
                {
                    EventBus.Instance.Publish(new AddGpsUserSortEvent()
                    {
                        AddId = sort.Id,
                        TargetId = tempParent.Id
                    });
                    return ErrMessgeDto.ResultSuccess;
                }
            }
            catch (Exception e)
            {
                Logger.Error(e.ToString());
            }
            return ErrMessgeDto.ResultError;
        }

    }
}
