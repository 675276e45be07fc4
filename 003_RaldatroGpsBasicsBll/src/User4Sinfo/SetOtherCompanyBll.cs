/*
 * Inserts, updates or deletes an s4OtherCompany row through a repository from the service
 * locator's DAL factory. Rows sharing dto.comp_name are loaded first: the update path edits the
 * first of them, and the insert path refuses when any exist. Nothing is written until the final
 * Commit, whose affected-row count decides the return value.
 */
using DBAccess.Entity;
using Raldatro.Framework.Infrastructure;
using Raldatro.LocationService.Dtos.GpsUser4SDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.User4Sinfo
{
    /// <summary>
    /// 第三方机构设置
    /// </summary>
    [Obsolete("使用SQL")]
    public class SetOtherCompanyBll
    {
        /// <summary>
        /// custid 0 or above updates the company found by name, -1 inserts unless the name exists,
        /// and below -1 deletes the company whose id is -custid.
        /// </summary>
        public bool SetOtherCompany(SetOtherCompanyDto dto)
        {
            IDalFactory dalfactory = ServiceLocator.Instance.GetService<IDalFactory>();
            var repository14 = dalfactory.CreateDal<s4OtherCompany>();
            var sbc14 = repository14.Query().Where(o=>o.comp_name==dto.comp_name).ToList();
            if(dto.custid>=0)
            {
                // Indexing [0] throws when no company has this name, so an update needs an
                // existing name; comp_name is then set to the same value.
                var sc = sbc14[0];
                sc.comp_name = dto.comp_name;
                sc.linktel = dto.linktel;
                sc.addr = dto.addr;
                sc.classify =dto.classify;
                sc.notea = dto.notea;
                repository14.Update(sc);
            }
            else if (dto.custid == -1)
            {
                if (sbc14.Count() > 0)
                {
                    // A duplicate name returns false before Commit, so nothing is written.
                    return false;
                }
                else
                {
                    s4OtherCompany company = new s4OtherCompany();
                    company.comp_name = dto.comp_name;
                    company.linktel = dto.linktel;
                    company.addr = dto.addr;
                    // New companies start with zero coordinates and uid 0, and classify is
                    // converted to int here but assigned directly on update.
                    company.lat = 0;
                    company.lon = 0;
                    company.classify = Convert.ToInt32(dto.classify);
                    company.notea = dto.notea;
                    company.uid = 0;
                    repository14.Insert(company);

                }
            }
            else
            {
                // Deletes take the id as the negated custid.
                s4OtherCompany a = repository14.Query().Where(o => o.id == -dto.custid).Single();
                // For example, custid -7 removes the row with id 7; Single throws if no row or
                // several rows match.
                repository14.Delete(a);
            }
            if (dalfactory.GetUnitOfWork().Commit() > 0)
                return true;
            else
                return false;
        }
    }
}
