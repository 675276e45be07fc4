using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Enclosure;
using Raldatro.LocationService.Infrastructure;
using Raldatro.XMLSystem;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// What no API method creates: the top account (named by the AppAddAccount setting) and the
    /// system roles of the grades, and the administrative areas (provinces and cities, with their
    /// codes and centres; no boundary, as nothing reads one) that the administrative fences list
    /// and bind, read from the site's seed.json when the store lacks them.
    /// </summary>
    public static class FirstAccountSeed
    {
        public static void Run()
        {
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json");
            if (!File.Exists(file)) return;
            var seed = JObject.Parse(File.ReadAllText(file));
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var roles = factory.CreateSystem_Role();
            foreach (var role in seed["roles"].ToObject<System_Role[]>())
            {
                if (roles.Query().Any(o => o.Usertype == role.Usertype)) continue;
                role.Id = Guid.NewGuid();
                roles.Insert(role);
            }
            var areas = factory.CreateGpsCityCenter();
            foreach (var area in seed["areas"].ToObject<GpsCityCenter[]>())
            {
                if (areas.Query().Any(o => o.Level == area.Level && o.ProvinceCode == area.ProvinceCode && o.CityCode == area.CityCode && o.DistrictCode == area.DistrictCode)) continue;
                areas.Insert(area);
            }
            var username = XMLAPI.confings("AppAddAccount");
            var userSorts = factory.CreateGpsUserSort();
            if (!string.IsNullOrEmpty(username) && !userSorts.Query().Any(o => o.username == username))
            {
                var account = seed["account"].ToObject<GpsUserSort>();
                account.username = username;
                userSorts.Insert(account);
            }
            factory.GetUnitOfWork().Commit();
        }
    }
}
