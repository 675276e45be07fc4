/*
 * Carries one daily detail entry, with fuel and cost kept as strings, a list of attached files and
 * a numeric add time.
 */
using System.Collections.Generic;

/// <summary>
/// 日常明细
/// </summary>
public class DailyDetailedDto
{
    /// <summary>
    /// vINNumber is a protected field with no property, so only this class and its subclasses can
    /// reach it.
    /// </summary>
    protected string vINNumber;

    public string Content { get; set; }

    public string FuelUpL { get; set; }

    public string Money { get; set; }

    public List<Raldatro.GpsModel.Reports.ListFile> ListFile { get; set; }

    public long AddTime { get; set; }

    public string Remarks { get; set; }
}
