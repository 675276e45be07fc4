/*
 * Updates an enterprise account's name, contact, address and phone from a WeChat request and saves
 * them with one commit.
 */
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.UserSort
{
    /// <summary>
    /// 企业用户微信修改账号
    /// </summary>
    public class WeChatModifyUserSortBll
    {
        /// <summary>
        /// 企业用户微信修改账号
        /// </summary>
        /// <returns></returns>
        public bool WeChatModifyUserSort(WeChatUserSortDto dto)
        {
            var _repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = _repositoryFactory.CreateGpsUserSort();
            var loginSortEntity = repository.Load(dto.custid);
            // The DTO and entity names differ: name goes to deptname and phone goes to tel.
            loginSortEntity.deptname = dto.name;
            loginSortEntity.contact = dto.contact;
            loginSortEntity.addr = dto.addr;
            loginSortEntity.tel = dto.phone;
            repository.Update(loginSortEntity);
            // Returns true only when the commit reports at least one change.
            if (_repositoryFactory.GetUnitOfWork().Commit() > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
