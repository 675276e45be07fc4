/*
 * Flat summary of one vehicle's file, keyed by Id and macid; GetProductManageDto holds a list of
 * these as its rows.
 */
using System;

namespace Raldatro.LocationService.Dtos.Enterprise
{
    public class VehicleFilesDtos
    {
        public Guid Id { get; set; }
        public string macid { get; set; }
        public String platenumber { get; set; }
        public String CarDoBusinessPattern { get; set; }
         
        public String OwnersName { get; set; }
        public String linkname { get; set; }
        public String CarBrand { get; set; }
        public String CarType { get; set; }
        public String CarColor { get; set; }
    }
}
