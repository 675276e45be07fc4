/*
 * Groups StateRecordDto entries under a string Id, with Data created empty so it is non-null after
 * construction.
 */
using System.Collections.Generic;
using Raldatro.GpsModel.Tracks;

namespace Raldatro.LocationService.Dtos.TracksDtos
{
    public class GpsStateRecordsDto
    {
        public GpsStateRecordsDto()
        {
            Data = new List<StateRecordDto>();
        }
        public string Id { get; set; }
        public List<StateRecordDto> Data { get; set; }
    }
}
