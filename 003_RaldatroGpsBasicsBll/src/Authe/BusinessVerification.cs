/*
 * Decides whether a login session has rights over a user or device by branching on the session's
 * LoginType. Enterprise sessions are checked through company rules, and user sessions through
 * their own identity or their equipment. Each access check builds a new Verifications instance and
 * returns its VerificationEnum result. Once the experience-account check finds a trial account, it
 * writes -1 into session.grade, so later calls on the same session return early without querying
 * the repositories. Login types other than ENTERPRISE and USER get NoPower from the access checks
 * but Success from the experience check.
 */
using Raldatro.GpsModel;
namespace Raldatro.GpsBasicsBll.Authe
{
    public class BusinessVerification
    {
        /// <summary>
        /// 是否是体验账号
        /// </summary>
        /// <param name="session"></param>
        /// <returns></returns>
        public VerificationEnum IsExperienceAccount(LogingSession session)
        {
            // A grade of -1 left by an earlier call marks the session as an experience account, so
            // the role and repository lookups below are skipped.
            if (session.grade == -1) return VerificationEnum.ExperienceAccount;

            if (session.LoginType == LoginTypeEnum.ENTERPRISE)
            {
                if (session.Role.Usertype == -1)
                {
                    // Storing -1 on the session makes the next call take the early return at the
                    // top.
                    session.grade = -1;
                    return VerificationEnum.ExperienceAccount;
                }
                else
                {
                    return VerificationEnum.Success;
                }
            }
            else if (session.LoginType == LoginTypeEnum.USER)
            {
                // For user logins the grade comes from the user's sort record: the user is loaded
                // by session id, then its sort by SortID, and a sort grade of -1 marks an
                // experience account.
                var svc = Raldatro.LocationService.Infrastructure.ServiceLocator.Instance.GetService<Raldatro.LocationService.Infrastructure.IRepositoryFactory>();
                var repGpsuser = svc.CreateGpsUser();
                var gpsuser = repGpsuser.Load(session.id);
                var repGpsusersort = svc.CreateGpsUserSort();
                var sort = repGpsusersort.Load(gpsuser.SortID);
                if (sort.grade == -1)
                {
                    session.grade = -1;
                    return VerificationEnum.ExperienceAccount;
                }
                else
                {
                    return VerificationEnum.Success;
                }
            }
            // Sessions of any other login type count as normal accounts here.
            return VerificationEnum.Success;
        }

        /// <summary>
        /// 是否是被设备登录使用
        /// </summary>
        /// <param name="session"></param>
        /// <param name="macid"></param>
        /// <returns></returns>
        public VerificationEnum IsUseEquipment(LogingSession session, string macid)
        {
            if (session.LoginType == LoginTypeEnum.ENTERPRISE)
            {
                return new Verifications().CompanyUseUserByMacid(session.id, macid);
            }
            else if (session.LoginType == LoginTypeEnum.USER)
            {
                return new Verifications().EquipmentUseUserByMacid(session.id, macid);
            }
            // Sessions of any other login type get no rights.
            return VerificationEnum.NoPower;
        }

        /// <summary>
        /// 是否是被设备登录使用
        /// </summary>
        /// <param name="session"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public VerificationEnum IsUseEquipment(LogingSession session, System.Guid userId)
        {
            if (session.LoginType == LoginTypeEnum.ENTERPRISE)
            {
                return new Verifications().CompanyUseUserByUserId(session.id, userId);
            }
            else if (session.LoginType == LoginTypeEnum.USER)
            {
                return new Verifications().EquipmentUseUserByUserId(session.id, userId);
            }
            return VerificationEnum.NoPower;
        }
        /// <summary>
        /// 登录者本身、其下级客户或其设备时为Success，否则为NoPower
        /// </summary>
        public VerificationEnum IsUseCompanyOrEquipment(LogingSession session, System.Guid userId)
        {
            // The || short-circuits, so the equipment check runs only when the company check
            // fails; for a user session, a userId equal to session.id succeeds without it.
            return IsUseCompany(session, userId) == VerificationEnum.Success || IsUseEquipment(session, userId) == VerificationEnum.Success
                ? VerificationEnum.Success : VerificationEnum.NoPower;
        }

        /// <summary>
        /// 验证设备是否属于当前的公司
        /// </summary>
        /// <param name="session"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public VerificationEnum IsUseCompany(LogingSession session, System.Guid userId)
        {
            if (session.LoginType == LoginTypeEnum.ENTERPRISE)
            {
                return new Verifications().CompanyUseUserSortByUserId(session.id, userId);
            }
            else if (session.LoginType == LoginTypeEnum.USER)
            {
                // A user session may act only on itself, so any other userId yields NoPower.
                return session.id == userId ? VerificationEnum.Success : VerificationEnum.NoPower;
            }
            return VerificationEnum.NoPower;
        }
    }
}
