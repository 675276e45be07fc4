/// <summary>
/// 日常明细导出数据
/// </summary>
public class ExportData
{
    /// <summary>
    /// Owner and plate fields have no counterpart in DailyDetailedDto; this class holds them as
    /// text for export.
    /// </summary>
    public string OwnerName { get; set; }

    public string OwnerTel { get; set; }

    public string PlateNumber { get; set; }

    public string Content { get; set; }

    public string FuelUpL { get; set; }

    public string Money { get; set; }

    /// <summary>
    /// AddTime is a string here, while DailyDetailedDto holds a long.
    /// </summary>
    public string AddTime { get; set; }

    public string Remarks { get; set; }
}
