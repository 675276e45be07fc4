/*
 * Lists one equipment row: Guid Id, names, Macid, PlateNumber and two int status codes whose
 * meanings are not defined here.
 */
using System;

namespace Raldatro.LocationService.Dtos.UserInfo
{
    public class GetEquipmentListDto
    {
        public Guid Id { set; get; }
        public string FullName { set; get; }
        public string Macid { set; get; }
        public string PlateNumber { set; get; }
        public int EquipmentStatus { set; get; }
        public int EquipmentBetteryVType { set; get; }
    }
}
