/*
 * Carries one out_time; left unset, it stays DateTime.MinValue.
 */
namespace Raldatro.LocationService.Dtos.UserInfo
{
    using System;

    public class BatchMoveEquipmentDto
    {
        public System.DateTime out_time { get; set; }
    }

}
