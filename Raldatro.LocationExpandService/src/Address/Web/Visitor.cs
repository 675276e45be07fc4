namespace Raldatro.LocationExpandService.Address.Web
{
    /// <summary>
    /// 访问外部 HTTP 接口：同 Raldatro.Framework.Http.Web.Visitor
    /// </summary>
    public class Visitor : Raldatro.Framework.Http.Web.Visitor
    {
    }
}
