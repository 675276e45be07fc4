/*
 * Saves service settings for one vehicle. It binds the request body to a Brand4SetServerInfoDto
 * and reads VINNumber as a separate parameter. Both go to Brand4SServerBll.SetServerInfo, and its
 * result is cast to int and returned as the payload.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 车商用车辆列表--设置车辆服务信息
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class Brand4SetServerInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.Brand4SetServerInfo; }
        }
        /// <summary>
        /// 提示信息
        /// </summary>
        protected override object HandleRequest()
        {
            Raldatro.LocationService.Dtos.User4Sinfo.Brand4SetServerInfoDto serverInfo = this.GetParameters<Raldatro.LocationService.Dtos.User4Sinfo.Brand4SetServerInfoDto>();
            string VINNumber = GetParameters("VINNumber");
            // The result is always wrapped in Response.Success, so the outcome shows only in the
            // integer value. The client has to read that number to tell how the save went.
            return Response.Success((int)new Raldatro.GpsBasicsBll.User4Sinfo.Brand4SServerBll().SetServerInfo(serverInfo, VINNumber));
        }
    }
}
