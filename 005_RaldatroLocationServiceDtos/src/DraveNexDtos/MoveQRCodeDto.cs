/*
 * Reports a QR code move: a success flag, an int error code, a count, and two lists of NumberDto,
 * each wrapping a long.
 */
using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.DraveNexDtos
{
    public class NumberDto
    {
        public long Number { get; set; }
    }

    public class MoveQRCodeDto
    {
        /// <summary>
        /// Both lists start empty, so callers can add entries without null checks.
        /// </summary>
        public MoveQRCodeDto()
        {
            this.result = new List<NumberDto>();
            this.interance = new List<NumberDto>();
        }
        public bool success { get; set; }

        public int Errorcod { get; set; }

        public int num { get; set; }

        public List<NumberDto> result { get; set; }

        public List<NumberDto> interance { get; set; }
    }
}
