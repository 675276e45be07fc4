/*
 * Holds the result of an import: a success flag, counts, an error code and an order id, plus two
 * lists of Sim_idDto entries that the constructor creates empty so callers can add to them
 * directly.
 */
using Raldatro.FastTransaction.Data;
using System.Collections.Generic;
namespace Raldatro.LocationService.Dtos.UserInfo
{
    public class ImportIMEIInfoDto
    {
        public ImportIMEIInfoDto()
        {
            interance = new List<Sim_idDto>();
            result = new List<Sim_idDto>();
        }
        public bool success { get; set; }
        public List<Sim_idDto> interance { get; set; }
        public List<Sim_idDto> result { get; set; }
        public int num { get; set; }
        public int balance { get; set; }
        public string errorCode { get; set; }
        public string OrderId { get; set; }
    }
    public class Sim_idDto
    {
        public string sim_id { get; set; }
    }
}
