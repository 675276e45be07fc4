namespace Raldatro.LocationService.Dtos.OtherConfig
{
    /// <summary>
    /// Parameters of a receipt-number request.
    /// </summary>
    public class ReceiptNumberParamDto
    {
    }
}
