/*
 * Lists GpsCityCenter areas as name and code pairs sorted by name. It returns either every area of
 * one level or the children of a given parent code. Levels 0, 1 and 2 select province, city and
 * county rows through the integer value of Level, and the returned code is the one that belongs to
 * that level.
 */
using Raldatro.LocationService.Dtos.Enclosure;
using Raldatro.LocationService.Infrastructure;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.AdministrativeFence
{
    public class GetProvinceListBll
    {
        /// <param name="level">0省，1市，2县区</param>
        public List<EnclosureDto> GetProvinceList(int level)
        {
            IRepositoryFactory factory = Raldatro.LocationService.Infrastructure.ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = factory.CreateGpsCityCenter();
            var data = rep.Query().Where(o => (int)o.Level == level).OrderBy(row => row.Name).ToList();
            List<EnclosureDto> listResult = new List<EnclosureDto>();
            string str;
            foreach (var item in data)
            {
                // Any level other than 0 or 1 takes DistrictCode.
                str = level == 0 ? item.ProvinceCode : (level == 1 ? item.CityCode : item.DistrictCode);
                listResult.Add(new EnclosureDto() { Name = item.Name, Code = str });
            }
            return listResult;
        }

        /// <summary>
        /// 获取省市县数据
        /// </summary>
        /// <param name="level">0省，1市，2县区</param>
        /// <param name="ParentCode">上级代码</param>
        /// <returns></returns>
        public List<EnclosureDto> GetCityList(int level, string ParentCode)
        {
            IRepositoryFactory factory = Raldatro.LocationService.Infrastructure.ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = factory.CreateGpsCityCenter();
            List<EnclosureDto> dt = new List<EnclosureDto>();
            switch (level)
            {
                case 1:
                    // Selects the cities under the province whose ProvinceCode equals ParentCode,
                    // with CityCode as the Code.
                    dt = rep.Query().Where(o => o.ProvinceCode == ParentCode && (int)o.Level == 1).Select(o => new EnclosureDto
                    {
                        Code = o.CityCode,
                        Name = o.Name
                    }).OrderBy(row => row.Name).ToList();
                    break;
                // Counties are filtered by CityCode alone, without ProvinceCode.
                case 2:
                    dt = rep.Query().Where(o => o.CityCode == ParentCode && (int)o.Level == 2).Select(o => new EnclosureDto
                    {
                        Code = o.DistrictCode,
                        Name = o.Name
                    }).OrderBy(row => row.Name).ToList();
                    break;
            }
            // A level other than 1 or 2 matches no case and returns the empty list created above.
            return dt;
        }
    }
}
