/*
 * Returns an empty success response without reading any request parameters or calling any business
 * logic.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.FormatOutput.Data;
    using Raldatro.GpsBasicsBll.UserInfo;

    /// <summary>
    /// 保存线路
    /// </summary>
    public class saveRoute : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.saveRoute; }
        }

        protected override object HandleRequest()
        {
            return Response.Success("");
        }
    }
}
