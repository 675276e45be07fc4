/*
 * Looks up the contact details (address, phone, department name and contact person) of the account
 * that serves a logged-in caller and copies them into a GetServiceProviderInfoDto. An enterprise
 * login is resolved through the account tree: a top-level account serves itself, and any other
 * account is served by its direct parent. Other login types read the user record and use the
 * account the user is sorted under. Failures are logged and reported through the errorInfo
 * reference string with a null result.
 */
using System;
using Raldatro.Framework.ToolKit;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsBasicsBll.Events.Datas.UserSorts;
using Raldatro.Framework.ToolKit.Event;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.Framework.Log;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class GetServiceProviderInfoBll
    {
        public GetServiceProviderInfoDto GetServiceProviderInfo(System.Guid loginId, Raldatro.GpsModel.LoginTypeEnum loginType, ref string errorInfo)
        {
            try
            {
                GetServiceProviderInfoDto userSortInfo = new GetServiceProviderInfoDto();
                var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var repo = repositoryFactory.CreateGpsUserSort();
                var bll = new GpsUserBll();
                GpsUserSort gpsUserSort = new GpsUserSort();
                // Only ENTERPRISE logins pass an account id here; other login types pass a user
                // id, so their account is reached through the user's SortID.
                if (loginType == Raldatro.GpsModel.LoginTypeEnum.ENTERPRISE)
                {
                    Raldatro.GpsModel.GpsUserSort sourceUserSort = repo.Load(loginId);
                    if (sourceUserSort == null)//客户不存在
                        return null;
                    if (sourceUserSort.ParentID == System.Guid.Empty)//顶层为服务商
                    {
                        gpsUserSort = sourceUserSort;
                    }
                    else
                    {
                        // Only one level is climbed, so an account two levels below the top yields
                        // its immediate parent, not the top-level account.
                        gpsUserSort = repo.Load(sourceUserSort.ParentID);
                    }
                }
                else
                {
                    //当前客户的addr tel
                    var userinfo = bll.LoadById(loginId);
                    // If LoadById finds no user, reading SortID throws, and the catch below turns
                    // that into a null result with errorInfo set.
                    gpsUserSort = repo.Load(userinfo.SortID);
                }
                if (gpsUserSort == null)//客户不存在
                    return null;
                userSortInfo.Addr = gpsUserSort.addr;
                userSortInfo.Tel = gpsUserSort.tel;
                userSortInfo.Deptname = gpsUserSort.deptname;
                userSortInfo.Contact = gpsUserSort.contact;
                return userSortInfo;
            }
            catch (Exception ex)
            {
                // errorInfo is written only on an exception; a missing account returns null with
                // errorInfo untouched, so callers can tell the two cases apart by it.
                Logger.Error(ex.Message, ex);
                errorInfo = ex.Message;
                return null;
            }
        }
    }
}
