/*
 * One node of the customer tree, with string id and pId, a device count, and isParent held as an
 * int.
 */
namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// 查询客户树状结构Id能力
    /// </summary>
    public class GetCustomTreeByIdDto
    {
        public string id { get; set; }
        public string deptName { get; set; }
        public int deviceCount { get; set; }
        public string userName { get; set; }
        public string pId { get; set; }
        public int isParent { get; set; }
    }
}
