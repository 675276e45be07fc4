namespace Raldatro.GpsModel.Reports
{
    /// <summary>
    /// 附件: one file attached to a daily record; value is the file's path on the file server.
    /// </summary>
    public class ListFile
    {
        public string value { get; set; }
    }
}
