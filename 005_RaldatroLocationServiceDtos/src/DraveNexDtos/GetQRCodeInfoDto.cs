/*
 * Holds two Guid identifiers, a user name and a long QR code number.
 */
using System;

namespace Raldatro.LocationService.Dtos.DraveNexDtos
{
    public class GetQRCodeInfoDto
    {
        public Guid Id { get; set; }
        public Guid SortId { get; set; }

        public string UserName { get; set; }

        public long qrCodeNumber { get; set; }
    }
}
