namespace Raldatro.LocationService.Dtos.AdministrativeFenceDtos
{
    /// <summary>
    /// 数据导入用Dto
    /// </summary>
    internal class GpsCityCenterDto
    {
    }
}
