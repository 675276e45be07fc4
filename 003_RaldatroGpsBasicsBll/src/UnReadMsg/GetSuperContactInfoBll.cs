using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UnReadMsg
{
    /// <summary>
    /// 获取上级联系信息
    /// </summary>
    public class GetSuperContactInfoBll
    {
        /// <summary>
        /// 客户（custid，否则登录名username，否则school_id）的上级账户的联系信息；
        /// 没有上级时为客户本身，客户不存在或不是登录者本身及其下级时为null
        /// </summary>
        public GetSuperContactInfoDto GetSuperContactInfo(Guid school_id, Guid custid, string username, LogingSession session)
        {
            var bll = new GpsUserSortBll();
            GpsUserSort sort;
            if (custid != Guid.Empty)
                sort = bll.Load(custid);
            else if (!string.IsNullOrEmpty(username))
                sort = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUserSort().Query().FirstOrDefault(row => row.username == username);
            else
                sort = bll.Load(school_id);
            if (sort == null || new Authe.BusinessVerification().IsUseCompany(session, sort.Id) == Authe.VerificationEnum.NoPower)
                return null;
            var super = (sort.ParentID == Guid.Empty ? null : bll.Load(sort.ParentID)) ?? sort;
            return new GetSuperContactInfoDto
            {
                id = super.Id,
                name = super.deptname,
                phone = super.tel,
                addr = super.addr,
                contact = super.contact,
                loginName = super.username,
                company = super.deptname,
                permission = super.deepth,
                grade = super.grade,
                artificial_person = super.username,
                office_tel = super.tel,
                office_phone = super.tel,
                status = super.alarmSwitch,
                balance = super.balance,
                helpTel = "",
                alarmSound = super.alarmSound
            };
        }
    }
}
