/*
 * Builds the enterprise DTO for one user-sort id by loading the row through GpsUserSortBll and
 * mapping its fields. Several DTO fields reuse one source: deptname fills name and company, tel
 * fills three phone fields, and username fills both loginName and artificial_person. The remaining
 * fields are fixed defaults.
 */
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Repositories;
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel;
using System;
using System.Linq.Expressions;
using Raldatro.GpsBasicsBll.UserSort;
namespace Raldatro.GpsBasicsBll.UserSort
{
    public class GetEnterpriseByIDBll
    {
        /// <summary>
        /// （根据ID）获取企业（网页端）
        /// </summary>
        /// <remarks>2014-12-10 add</remarks>
        public GetEnterpriseByIDDto GetEnterpriseByID(Guid id)
        {
            // load is read without a null check, so Load must return a row for this id or the
            // mapping below throws.
            var load= new GpsUserSortBll().Load(id);

            // state, area and helpTel are always empty strings, credit_grade is "0" and balance is
            // 0, whatever the stored row holds. status comes from alarmSwitch and permission from
            // deepth.
            return new GetEnterpriseByIDDto()
            {
                id = load.Id,
                name = load.deptname,
                phone = load.tel,
                addr = load.addr,
                contact = load.contact,
                loginName = load.username,
                company = load.deptname,
                state = "",
                area = "",
                permission = load.deepth,
                grade = load.grade,
                artificial_person = load.username,
                office_tel = load.tel,
                office_phone = load.tel,
                credit_grade = "0",
                status = load.alarmSwitch,
                balance = 0,
                helpTel = "",
                alarmSound = load.alarmSound
            };
        }
    }
}
