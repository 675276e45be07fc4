/*
 * Describes one payment configuration entry with an int PayType and app, merchant and key strings.
 */
using System;


namespace Raldatro.LocationService.Dtos.DriveringDtos
{
    public class PayListDto
    {

        /// <summary>
        /// Each new instance gets a fresh random Id and the current UTC AddTime. Values set later
        /// overwrite these defaults.
        /// </summary>
        public PayListDto()
        {
            this.Id = Guid.NewGuid();
            this.AddTime = DateTime.UtcNow;
        }
        public Guid Id { get; set; }
        public string AppId { get; set; }
        public int PayType { get; set; }
        public string MerchantsId { get; set; }
        public string PayKey { get; set; }
        public string PrivateKey { get; set; }
        public string Annotation { get; set; }
        public DateTime AddTime { get; set; }
    }
}
