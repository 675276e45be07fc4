/*
 * Decides whether a login may act on a device or a company. Device logins pass only for their own
 * device, matched by macid or by Id. Company logins pass for devices whose SortID is that company
 * or a company below it. The device is loaded first; if its SortID differs,
 * CompanyUseUserSortByUserId accepts the company itself, its direct parent, or any ancestor listed
 * in ParentPath. Results are Success, NoPower, or NotExist when a looked-up record is missing.
 */
using Raldatro.GpsModel;
using System.Linq;
namespace Raldatro.GpsBasicsBll.Authe
{
    public class Verifications
    {
        //---------------------------------是否被登录者所使用-------------------------

        public VerificationEnum EquipmentUseUserByMacid(System.Guid loginId, string macid)
        {

            var svc = Raldatro.LocationService.Infrastructure.ServiceLocator.Instance.GetService<Raldatro.LocationService.Infrastructure.IRepositoryFactory>();
            var repGpsUser = svc.CreateGpsUser();
            var gpsUser = repGpsUser.Load(loginId);
            if (gpsUser == null) return VerificationEnum.NotExist;
            // A missing user gives NotExist rather than NoPower, so callers can tell an unknown
            // login from a macid that does not match.
            return gpsUser.macid == macid ? VerificationEnum.Success : VerificationEnum.NoPower;
        }

        public VerificationEnum EquipmentUseUserByUserId(System.Guid loginId, System.Guid userId)
        {
            return loginId == userId ? VerificationEnum.Success : VerificationEnum.NoPower;
        }
        /// <summary>
        /// 公司验证设备是否是其当前公司和子类的设备
        /// </summary>
        /// <param name="loginId"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public VerificationEnum CompanyUseUserByUserId(System.Guid loginId, System.Guid userId)
        {
            var svc = Raldatro.LocationService.Infrastructure.ServiceLocator.Instance.GetService<Raldatro.LocationService.Infrastructure.IRepositoryFactory>();
            var repGpsUser = svc.CreateGpsUser();
            var gpsUser = repGpsUser.Load(userId);
            if (gpsUser == null) return VerificationEnum.NotExist;
            // A direct match is settled here, without loading the company record.
            if (gpsUser.SortID == loginId) return VerificationEnum.Success;

            return CompanyUseUserSortByUserId(loginId, gpsUser.SortID);
        }

        /// <summary>
        /// 公司验证设备是否是其当前公司和子类的设备
        /// </summary>
        /// <param name="loginId"></param>
        /// <param name="macid"></param>
        /// <returns></returns>
        public VerificationEnum CompanyUseUserByMacid(System.Guid loginId, string macid)
        {
            var svc = Raldatro.LocationService.Infrastructure.ServiceLocator.Instance.GetService<Raldatro.LocationService.Infrastructure.IRepositoryFactory>();
            var repGpsUser = svc.CreateGpsUser();
            var gpsUser = repGpsUser.Query().FirstOrDefault(row => row.macid == macid);
            if (gpsUser == null) return VerificationEnum.NotExist;
            if (gpsUser.SortID == loginId) return VerificationEnum.Success;

            return CompanyUseUserSortByUserId(loginId, gpsUser.SortID);
        }

        /// <summary>
        /// 检验公司是否是管理此公司
        /// </summary>
        public VerificationEnum CompanyUseUserSortByUserId(System.Guid loginId, System.Guid userId)
        {
            // Comparing before the load avoids a repository lookup when the login is the company
            // being checked.
            if (loginId == userId) return VerificationEnum.Success;

            var svc = Raldatro.LocationService.Infrastructure.ServiceLocator.Instance.GetService<Raldatro.LocationService.Infrastructure.IRepositoryFactory>();
            var repGpsUserSort = svc.CreateGpsUserSort();
            var gpsUserSort = repGpsUserSort.Load(userId);
            if (gpsUserSort == null) return VerificationEnum.NotExist;
            if (loginId == gpsUserSort.ParentID) return VerificationEnum.Success;
            // ParentPath covers ancestors above the direct parent. With A over B over C, checking
            // C finds B as ParentID, so A can only match through C's ParentPath.
            if (gpsUserSort.ParentPath.Contains(loginId)) return VerificationEnum.Success;
            return VerificationEnum.NoPower;
        }
    }
}
