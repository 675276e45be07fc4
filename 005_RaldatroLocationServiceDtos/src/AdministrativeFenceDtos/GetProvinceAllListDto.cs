/*
 * Holds one province as a three-level area tree: ProvinceDto lists CityDto entries, each of which
 * lists DistrictDto entries, and every level has a Guid Id and an AreaName.
 */
using System;
using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.AdministrativeFenceDtos
{
    /// <summary>
    /// 获取多层次列表
    /// </summary>
    public class GetProvinceAllListDto
    {
        /// <summary>
        /// Each constructor down to CityDto fills its child with an empty object or list, so a new
        /// tree can be walked without null checks.
        /// </summary>
        public GetProvinceAllListDto()
        {
            Province = new ProvinceDto();
        }
        public ProvinceDto Province { get; set; }
    }
    public class ProvinceDto
    {
        public ProvinceDto()
        {
            City = new List<CityDto>();
        }
        public Guid Id { get; set; }
        public string AreaName { get; set; }
        public List<CityDto> City { get; set; }
    }
    public class CityDto
    {
        public CityDto()
        {
            District = new List<DistrictDto>();
        }
        public Guid Id { get; set; }
        public string AreaName { get; set; }
        public List<DistrictDto> District { get; set; }

    }
    public class DistrictDto
    {
        public Guid Id { get; set; }
        public string AreaName { get; set; }
    }
}
