/*
 * Pairs a city area code with a dossier number, both as strings.
 */
namespace Raldatro.LocationService.Dtos.UserSort
{
    public class LeaseMangeDto
    {
        /// <summary>城市编码</summary>
        public string AreaCode { set; get; }
        /// <summary>档案编号</summary>
        public string DossierNumber { set; get; }
    }
}
