/*
 * One point record for a platenumber, held entirely as strings. The coordinates are lat and lng,
 * and classify, visited and classifyMsg sit beside them with nothing here tying classify to its
 * message.
 */
namespace Raldatro.LocationService.Dtos.AppBlue
{
    public class palDto
    {
        public string lat { get; set; }

        public string lng { get; set; }

        public string speed { get; set; }

        public string id { get; set; }

        public string accState { get; set; }

        public string height { get; set; }

        public string dir { get; set; }

        public string ptime { get; set; }

        public string classify { get; set; }

        public string visited { get; set; }

        public string classifyMsg { get; set; }

        public string platenumber { get; set; }
    }
}
