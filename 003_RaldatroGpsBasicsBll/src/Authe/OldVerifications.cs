/*
 * Holds two private password checks. CompanyAuthe compares a password with the company (user sort)
 * record loaded by Guid. EquipmentAuthe finds the device by macid, compares with its pass field,
 * and returns false when no device matches.
 */
using Raldatro.GpsModel;
using System.Linq;
namespace Raldatro.GpsBasicsBll.Authe
{
    public class OldVerifications
    {
        //公司登录验证
        private bool CompanyAuthe(System.Guid uid, string password)
        {
            var svc = Raldatro.LocationService.Infrastructure.ServiceLocator.Instance.GetService<Raldatro.LocationService.Infrastructure.IRepositoryFactory>();
            var rep = svc.CreateGpsUserSort();
            var entity = rep.Load(uid);
            return entity.password == password;
        }
        //设备验证
        private bool EquipmentAuthe(string macid, string pwd)
        {
            var svc = Raldatro.LocationService.Infrastructure.ServiceLocator.Instance.GetService<Raldatro.LocationService.Infrastructure.IRepositoryFactory>();
            var rep = svc.CreateGpsUser();
            GpsUser entity = rep.Query().FirstOrDefault(row => row.macid == macid);
            if (entity == null) return false;
            return entity.pass == pwd;
        }
    }
}
