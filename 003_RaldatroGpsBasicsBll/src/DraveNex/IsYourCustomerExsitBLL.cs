/*
 * Looks up an account by username and checks whether the login user may act on it. The account is
 * approved when the login user is the account itself, its direct parent, or any entry in its
 * ParentPath. The outcome is returned as one of three ErrMessgeDto values.
 */
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Repositories;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.DraveNex
{
    /// <summary>
    /// 验证用户是否为客户
    /// </summary>
    public class IsYourCustomerExsitBLL
    {
        /// <summary>
        /// 查询非代客户的客户
        /// </summary>
        public ErrMessgeDto VerificationUser(string username, Guid login_id) //用户名为充值账号
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var userSortL = repositoryFactory.CreateGpsUserSort();
            // Only the first user with this username is checked.
            var getSort = userSortL.Query().Where(o => o.username == username).FirstOrDefault();
            if(getSort==null)
            {


                // An unknown username is reported as a missing account, before any relationship
                // check.
                return ErrMessgeDto.AccountNoExist;
            }
            

            // Direct parent and self are tested first, before the path lookup.
            if(login_id==getSort.ParentID||login_id==getSort.Id)
            {
                return ErrMessgeDto.CtateSuccess;
            }
            // ParentPath holds the ancestor ids, so any deeper ancestor also passes. For example,
            // a grandparent's id gives CtateSuccess.
            if (getSort.ParentPath.Contains(login_id))
            {
                return ErrMessgeDto.CtateSuccess;
            }
            else
            {
                // An account that exists but sits outside the login user's tree gets
                // ThisAccountAskForRecharge.
                return ErrMessgeDto.ThisAccountAskForRecharge;
            }
        }

    }
}
