/*
 * Carries three reminder texts, for annual audit, insurance and maintenance, with an int owner id
 * and callback.
 */
namespace Raldatro.LocationService.Dtos.GpsUser4SDtos
{
    public class SaveRemindDto
    {
       public string annualAuditContext { get; set; }

       public string insuranceContext { get; set; }

       public string maintainContext { get; set; }

       public int custId { get; set; }

       public string callback { get; set; }
    }
}
