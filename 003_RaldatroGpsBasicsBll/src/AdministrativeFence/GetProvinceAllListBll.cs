/*
 * Builds the province, city and county tree from GpsCityCenter rows, once as a DTO list and once
 * as an XML string. Both paths load the whole table into memory once. They then rescan that list
 * for each province and each city, matching children by ProvinceCode, CityCode and Level. Every
 * city and district list begins with a "全部" entry that carries the parent's Id rather than an Id
 * of its own.
 */
using Raldatro.LocationService.Dtos.AdministrativeFenceDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.GpsBasicsBll.AdministrativeFence
{
    public class GetProvinceAllListBll
    {
        /// <summary>
        /// 获取全国省市区JSON数据
        /// </summary>
        /// <returns>返回省市区List</returns>
        public List<GetProvinceAllListDto> GetProvinceAllListJson()
        {
            IRepositoryFactory factory = Raldatro.LocationService.Infrastructure.ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = factory.CreateGpsCityCenter();
            // No ordering is applied here, so provinces, cities and counties keep the order the
            // query returns.
            var listAll = rep.Query().ToList();
            List<GetProvinceAllListDto> all = new List<GetProvinceAllListDto>();
            foreach (var item in listAll)
            {
                if (item.Level == GpsModel.Enclosure.LevelEnum.Province)
                {
                    var dto = new GetProvinceAllListDto();
                    dto.Province.AreaName = item.Name;
                    dto.Province.Id = item.Id;
                    // GetCity receives the ProvinceCode for matching cities and the province Id
                    // for its leading "全部" entries.
                    dto.Province.City.AddRange(GetCity(listAll, item.ProvinceCode, item.Id));
                    all.Add(dto);
                }
            }
            return all;
        }
        /// <summary>
        /// 获取全国省市区XML数据
        /// </summary>
        /// <returns>返回省市区字符串</returns>
        public string GetProvinceAllListXml()
        {
            IRepositoryFactory factory = Raldatro.LocationService.Infrastructure.ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = factory.CreateGpsCityCenter();
            // Sorting by Level only changes the scan order; the nesting comes from the
            // per-province and per-city code filters.
            var listAll = rep.Query().OrderBy(c => c.Level).ToList();
            StringBuilder all = new StringBuilder();
            all.Append("<?xml version=\"1.0\"?>");
            all.Append("<root>");
            foreach (var item in listAll)
            {
                if (item.Level == GpsModel.Enclosure.LevelEnum.Province)
                {
                    // The zipcode attribute carries the row's Guid Id, not a postal code, and the
                    // name is inserted as it is.
                    all.Append($"<province name=\"{item.Name}\" zipcode=\"{item.Id}\">");
                    all.Append(City(listAll, item.ProvinceCode, item.Id));
                    all.Append("</province>");
                }
            }
            all.Append("</root>");
            string str = all.ToString();
            return str;
        }
        /// <summary>
        /// Example: a province with Id p and one city c holding two counties gives a "全部" city with
        /// Id p containing a "全部" district with Id p, then city c containing a "全部" district with
        /// Id c and the two counties.
        /// </summary>
        private List<CityDto> GetCity(List<GpsModel.Enclosure.GpsCityCenter> list, string provinceCode, Guid id)
        {
            List<CityDto> cityList = new List<CityDto>();
            CityDto row = new CityDto();
            row.Id = id;
            row.AreaName = "全部";
            DistrictDto dd = new DistrictDto();
            dd.Id = id;
            dd.AreaName = "全部";
            row.District.Add(dd);
            cityList.Add(row);
            foreach (var item in list)
            {
                if (item.ProvinceCode == provinceCode && item.Level == GpsModel.Enclosure.LevelEnum.City)
                {
                    CityDto row1 = new CityDto();
                    row1.Id = item.Id;
                    row1.AreaName = item.Name;
                    // Counties are matched on both ProvinceCode and CityCode, so equal city codes
                    // under different provinces stay apart.
                    row1.District.AddRange(GetDistrict(list, provinceCode, item.CityCode, item.Id));
                    cityList.Add(row1);
                }
            }
            return cityList;
        }
        /// <summary>
        /// Returns the "全部" entry with the city's Id first, followed by that city's County rows;
        /// with no counties, the list still holds that one entry.
        /// </summary>
        private List<DistrictDto> GetDistrict(List<GpsModel.Enclosure.GpsCityCenter> list, string provinceCode, string cityCode, Guid id)
        {
            List<DistrictDto> countyList = new List<DistrictDto>();
            DistrictDto row = new DistrictDto();
            row.Id = id;
            row.AreaName = "全部";
            countyList.Add(row);
            foreach (var item in list)
            {
                if (item.ProvinceCode == provinceCode && item.CityCode == cityCode && item.Level == GpsModel.Enclosure.LevelEnum.County)
                {
                    DistrictDto dc = new DistrictDto();
                    dc.Id = item.Id;
                    dc.AreaName = item.Name;
                    countyList.Add(dc);
                }
            }
            return countyList;
        }
        private StringBuilder City(List<GpsModel.Enclosure.GpsCityCenter> list, string code, Guid id)
        {
            StringBuilder all = new StringBuilder();
            // XML counterpart of GetCity: a "全部" city holding a single "全部" district, both with
            // the province Id, comes before the real cities.
            all.Append($"<city name=\"{"全部"}\" zipcode=\"{id}\">");
            all.Append($"<district name=\"{"全部"}\" zipcode=\"{id}\">");
            all.Append("</district>");
            all.Append("</city>");
            foreach (var item in list)
            {
                if (item.ProvinceCode == code && item.Level == GpsModel.Enclosure.LevelEnum.City)
                {
                    all.Append($"<city name=\"{item.Name}\" zipcode=\"{item.Id}\">");
                    all.Append(DistrictOrCounty(list, code, item.CityCode, item.Id));
                    all.Append("</city>");
                }
            }
            return all;
        }
        /// <summary>
        /// XML counterpart of GetDistrict; each district element is written empty, with no child
        /// content.
        /// </summary>
        private StringBuilder DistrictOrCounty(List<GpsModel.Enclosure.GpsCityCenter> list, string code, string cityCode, Guid id)
        {
            StringBuilder district = new StringBuilder();
            district.Append($"<district name=\"{"全部"}\" zipcode=\"{id}\">");
            district.Append("</district>");
            foreach (var item in list)
            {
                if (item.ProvinceCode == code && item.CityCode == cityCode && item.Level == GpsModel.Enclosure.LevelEnum.County)
                {
                    district.Append($"<district name=\"{item.Name}\" zipcode=\"{item.Id}\">");
                    district.Append("</district>");
                }
            }
            return district;
        }
    }
}
