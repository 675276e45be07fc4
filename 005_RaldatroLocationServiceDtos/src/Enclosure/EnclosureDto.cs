using System;

namespace Raldatro.LocationService.Dtos.Enclosure
{
    /// <summary>
    /// Enclosure record made of a Guid key, a code and a display name.
    /// </summary>
    public class EnclosureDto
  {
    /// <summary>
    /// 唯一ID主键
    /// </summary>
    public Guid Id { get; set; }
    /// <summary>
    /// 编号
    /// </summary>
    public string Code { get; set; }
    /// <summary>
    /// 名称
    /// </summary>
    public string Name { get; set; }
  }
}
