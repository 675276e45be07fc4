/*
 * Reads and writes the help-contact phone numbers for a device identified by macid. GetHelp loads
 * the device's user and combines that user's gpsuser4s row, the user's sort (or its parent sort)
 * and the s4OtherCompany matched by insurerId into a GpsWarningTelNumberDto. SetHelp overwrites
 * three phone fields on the gpsuser4s row and commits them through the factory's unit of work.
 * getHelp reads the same row into a GetHelpDtos without joining sorts or companies. Each method
 * fetches its repositories from ServiceLocator on every call.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.AppBlue;
using Raldatro.LocationService.Dtos.GpsUser4SDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Alarm {
    public class GetHelpBll {
        /// <summary>
        /// 取得求助项
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public GpsWarningTelNumberDto GetHelp(string macid) {
            GpsUser user = null;
            string sorttel = "";
            // A null or empty macid returns null before any service or repository is fetched.
            if (string.IsNullOrEmpty(macid)) return null;
            IDalFactory df = ServiceLocator.Instance.GetService<IDalFactory>();
            var repository = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<DBAccess.Entity.gpsuser4s, int> gpsuser4sRepository = df.CreateDal<DBAccess.Entity.gpsuser4s>();
            GpsUserBll gpsBll = new GpsUserBll();
            IRepository<GpsModel.GpsUserSort, Guid> usersortRepository = repository.CreateGpsUserSort();
            IRepository<DBAccess.Entity.s4OtherCompany, int> repository4 = df.CreateDal<DBAccess.Entity.s4OtherCompany>();
            user = gpsBll.LoadByMacid(macid);
            // The lookup uses the macid from the loaded user record. When no row matches, item is
            // null, and the ?. accesses below turn its fields into nulls.
            var item = gpsuser4sRepository.Query().FirstOrDefault(c => c.macid == user.macid);
            var usersort = usersortRepository.Load(user.SortID);
            GpsWarningTelNumberDto gw = new GpsWarningTelNumberDto();
            var contact = new { factoryPhone = item?.factoryPhone, safetyPhone = item?.safetyPhone, ctel = item?.ctel, sorttel = usersort.tel, usersort.grade, usersort.ParentID, stel = item?.stel, insurerId = item?.insurerId };
            //如果该账号区分的验是网点
            sorttel = contact.sorttel;
            // For a sort with grade 8, the parent sort's tel replaces the sort's own tel. For any
            // other grade, the sort's own tel is used.
            if (contact.grade == 8) {
                GpsUserSort usersort1 = usersortRepository.Load(contact.ParentID);
                //则取该区分的父类的电话
                sorttel = usersort1.tel;
            }

            var insurRepository = repository4.Query().Where(o => o.id == contact.insurerId).ToList();

            string comp_name = "", linktel = "";
            // With no matching company, comp_name and linktel stay empty strings. Single throws if
            // more than one company matches.
            if (insurRepository.Count() > 0) {
                comp_name = insurRepository.Single().comp_name;
                linktel = insurRepository.Single().linktel;
            }
            gw.factoryPhone = contact.factoryPhone;
            gw.FirePhone = "122";
            // safetyPhone receives the company name, while the company's contact number goes into
            // linktel.
            gw.safetyPhone = comp_name;
            gw.ctel = contact.ctel;
            gw.sorttel = sorttel;
            gw.linktel = linktel;

            return gw;
        }

        /// <summary>
        /// 设置求助
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="factoryPhone"></param>
        /// <param name="safetyPhone"></param>
        /// <param name="ctel"></param>
        /// <returns></returns>
        public bool SetHelp(string macid, string factoryPhone, string safetyPhone, string ctel) {
            IDalFactory df = ServiceLocator.Instance.GetService<IDalFactory>();
            IRepository<DBAccess.Entity.gpsuser4s, int> repository1 = df.CreateDal<DBAccess.Entity.gpsuser4s>();
            // When no row has this macid, the method returns false and nothing is written.
            var item = repository1.Query().FirstOrDefault(c => c.macid == macid);
            if (item == null) return false;
            item.factoryPhone = factoryPhone;
            item.safetyPhone = safetyPhone;
            item.ctel = ctel;
            repository1.Update(item);

            // The result is true only when the commit reports more than zero affected rows.
            return df.GetUnitOfWork().Commit() > 0;
        }

        /// <summary>
        /// 取得求助项
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public GetHelpDtos getHelp(string macid) {
            IDalFactory df = ServiceLocator.Instance.GetService<IDalFactory>();
            IRepository<DBAccess.Entity.gpsuser4s, int> repository = df.CreateDal<DBAccess.Entity.gpsuser4s>();
            // A missing row still yields a dto, with null phone fields and FirePhone set.
            var item = repository.Query().FirstOrDefault(c => c.macid == macid);
            GetHelpDtos gh = new GetHelpDtos();
            gh.factoryPhone = item?.factoryPhone;
            gh.FirePhone = "122";
            gh.safetyPhone = item?.safetyPhone;
            gh.ctel = item?.ctel;
            return gh;
        }
    }
}
