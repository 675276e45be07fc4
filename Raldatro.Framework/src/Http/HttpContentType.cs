namespace Raldatro.Framework.Http
{
    /// <summary>How a request body is encoded.</summary>
    public enum HttpContentType
    {
        JSON
    }
}
